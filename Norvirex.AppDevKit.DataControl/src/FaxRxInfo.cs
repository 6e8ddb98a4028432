/*
 * Describes one received fax: its image id, caller number, update time, page count and read state.
 */
using System;

namespace Norvirex.AppDevKit.DataControl
{
	public class FaxRxInfo
	{
		public string ID           { get; internal set; }
		public string CallerNumber { get; internal set; }
		public DateTime UpdatedTime { get; internal set; }
		public int TotalPageCounts { get; internal set; }
		public FaxIsRead IsRead    { get; internal set; }

        /// <summary>
        /// A new instance gets a fresh GUID string as its ID, so two defaulted instances never
        /// share an ID. The update time is the current local time.
        /// </summary>
        public FaxRxInfo() 
        {
            ID = System.Guid.NewGuid().ToString();
            CallerNumber = "000-000-0000";
            UpdatedTime = DateTime.Now;
            TotalPageCounts = 1;
            IsRead = DataControl.FaxIsRead.NotSupported;
        }

        /// <summary>
        /// Every member is copied by value or as an immutable string. new DateTime(Ticks) keeps the
        /// instant, but its Kind is Unspecified.
        /// </summary>
        internal FaxRxInfo Copy()
        {
            return new FaxRxInfo 
            {
                ID = this.ID,
                CallerNumber = this.CallerNumber,
                UpdatedTime = new DateTime(this.UpdatedTime.Ticks),
                TotalPageCounts = this.TotalPageCounts,
                IsRead = this.IsRead
            };
        }
    }
}
