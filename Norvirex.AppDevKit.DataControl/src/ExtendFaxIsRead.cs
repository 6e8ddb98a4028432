/*
 * Maps read state in both directions between BrFaxIsRead and FaxIsRead.
 */
using Norvirex.DataControl;

namespace Norvirex.AppDevKit.DataControl
{
    internal static class ExtendFaxIsRead
	{
        public static FaxIsRead ConvertToDataControlFaxIsRead(this BrFaxIsRead phoenixFaxIsRead)
		{
			switch(phoenixFaxIsRead)
			{
                case BrFaxIsRead.BR_FAX_IS_READ_UNREAD:
                    return FaxIsRead.Unread;

                case BrFaxIsRead.BR_FAX_IS_READ_READ:
                    return FaxIsRead.Read;

                // Any unlisted value is reported as NotSupported instead of failing.
                case BrFaxIsRead.BR_FAX_IS_READ_NOT_SUPPORTED:
                default:
                    return FaxIsRead.NotSupported;
			}
		}

        public static BrFaxIsRead ConvertToPhoenixFaxIsRead(this FaxIsRead dataControlFaxIsRead)
        {
            switch (dataControlFaxIsRead)
            {
                case FaxIsRead.Unread:
                    return BrFaxIsRead.BR_FAX_IS_READ_UNREAD;

                case FaxIsRead.Read:
                    return BrFaxIsRead.BR_FAX_IS_READ_READ;

                // FaxIsRead.Unknown also lands here, so converting it there and back yields
                // NotSupported, not Unknown.
                case FaxIsRead.NotSupported:
                default:
                    return BrFaxIsRead.BR_FAX_IS_READ_NOT_SUPPORTED;
            }
        }
	}
}
