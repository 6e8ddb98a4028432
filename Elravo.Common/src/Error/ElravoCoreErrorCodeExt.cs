/*
 * Treats an ElravoCoreErrorCode as a 64-bit value with four 16-bit fields: platform at bits 48–63,
 * major at 32–47, function at 16–31 and minor at 0–15. The Get methods mask one field in place,
 * without shifting it down, and look the result up among the members of the matching enum, so
 * those members hold their values already positioned. The Set methods clear fields, OR in new
 * values, and keep the result only if its lower 32 bits name an ElravoCoreErrorCode member.
 * AddPlatformCode fills the platform field from the environment info in RDI, and GetErrorString
 * builds readable text from all four fields.
 */
using System;
using System.Linq;
using Elravo.Common.DI;
using Elravo.Common.ExecutionEnvironment;

namespace Elravo.Common.Error
{
    public static class ElravoCoreErrorCodeExt
    {
        /// <summary>
        /// These are the bit offsets of the fields. Each field is 16 bits wide, because UshortMask
        /// applies 0xffff at the offset.
        /// </summary>
        static int PLATFORMCODE_SHIFT = 48;
        static int MAJORCODE_SHIFT = 32;
        static int FUNCTIONCODE_SHIFT = 16;
        static int MINORCODE_SHIFT = 0;


        public static MajorCode GetMajorCode(this ElravoCoreErrorCode self)
        {
            return (MajorCode)GetCode<MajorCode>(self, MAJORCODE_SHIFT);
        }

        public static PlatformCode GetPlatformCode(this ElravoCoreErrorCode self)
        {
            return (PlatformCode)GetCode<PlatformCode>(self, PLATFORMCODE_SHIFT);
        }

        public static FunctionCode GetFunctionCode(this ElravoCoreErrorCode self)
        {
            return (FunctionCode)GetCode<FunctionCode>(self, FUNCTIONCODE_SHIFT);
        }

        public static MinorCode GetMinorCode(this ElravoCoreErrorCode self)
        {
            return (MinorCode)GetCode<MinorCode>(self, MINORCODE_SHIFT);
        }

        /// <summary>
        /// Example: for self = 0x0003_0001_0002_0004 and shift 32, r is 0x0000_0001_0000_0000, and
        /// the T member equal to that is returned. The cast to ulong[] expects T's underlying type
        /// to be ulong. If no member equals r, First throws InvalidOperationException, so a Get
        /// method throws when its field holds a value the enum does not define.
        /// </summary>
        private static ulong GetCode<T>(ElravoCoreErrorCode self, int shift)
        {
            ulong r = UshortMask((ulong)self, shift);
            return ((ulong[])Enum.GetValues(typeof(T))).Where<ulong>(x => x == r).First();
        }
        private static ulong UshortMask(ulong x, int shift)
        {
            // Shifts 0xffff left by shift and keeps only those bits of x. With shift 48 the mask
            // is 0xffff_0000_0000_0000.
            return x & (0xfffful << shift);
        }

        public static string GetErrorString(this ElravoCoreErrorCode elravoCoreErrorCode)
        {
            string c;
            // The leading name is the code with the platform bits cleared and major set to
            // Undefined. This goes through SetCode, so if the function and minor pair names no
            // member, this part prints the zero value.
            c = SetMajorCode((ElravoCoreErrorCode)((ulong)elravoCoreErrorCode & ~(0xfffful << PLATFORMCODE_SHIFT)), MajorCode.Undefined).ToString();
            c += " PLATFORM_CODE:" + GetPlatformCode(elravoCoreErrorCode).ToString();
            c += " MAJOR_CODE:";
            // Only WorkFlow is printed by name; any other major code prints as Undefined.
            // GetMajorCode still runs and throws for a major value the enum does not define.
            switch (GetMajorCode(elravoCoreErrorCode))
            {
                case MajorCode.WorkFlow:
                    c += MajorCode.WorkFlow.ToString();
                    break;
                default:
                    c += MajorCode.Undefined.ToString();
                    break;
            }
            c += " FUNCTION_CODE:" + GetFunctionCode(elravoCoreErrorCode).ToString();
            c += " MINOR_CODE:" + GetMinorCode(elravoCoreErrorCode).ToString();
            return (c);
        }


        public static ElravoCoreErrorCode AddPlatformCode(this ElravoCoreErrorCode errorCode)
        {
            IExecutionEnvironmentInfo exeEnvInfo = null;
            try
            {
                // Any exception from Resolve, such as a missing registration, leaves exeEnvInfo
                // null.
                exeEnvInfo = RDI.Resolve<IExecutionEnvironmentInfo>();
            }
            catch
            {
                // 例外は握りつぶし
            }
            // The platform value is ORed in, so platform bits already present are not cleared
            // first. With no environment info, only bit 48 is added.
            var errorCode2 = (ulong)errorCode | (exeEnvInfo != null ? (ulong)exeEnvInfo.GetPlatformCode : (1ul << PLATFORMCODE_SHIFT));
            return (ElravoCoreErrorCode)errorCode2;
        }

        public static ElravoCoreErrorCode SetFunctionCode(this ElravoCoreErrorCode errorCode, FunctionCode addCode)
        {
            // SetCode clears the field chosen by Shift, ORs in addCode, and keeps the result only
            // if it names a member.
            ulong mask = GetUshortUnmask(Shift.FSHIFT);
            return (SetCode((ulong)errorCode, (ulong)addCode, mask));
        }
        public static ElravoCoreErrorCode SetMajorCode(this ElravoCoreErrorCode errorCode, MajorCode addCode)
        {
            ulong mask = GetUshortUnmask(Shift.MASHIFT);
            return (SetCode((ulong)errorCode, (ulong)addCode, mask));
        }
        public static ElravoCoreErrorCode SetMajorFunctionCode(this ElravoCoreErrorCode errorCode, MajorCode majorCode, FunctionCode functionCode)
        {
            // Both fields are cleared and both codes are ORed in a single SetCode call, so only
            // the final pair has to match a member.
            ulong mask = GetUshortUnmask(Shift.MASHIFT) | GetUshortUnmask(Shift.FSHIFT);
            return (SetCode((ulong)errorCode, (ulong)majorCode | (ulong)functionCode, mask));
        }
        public static ElravoCoreErrorCode SetFunctionMinorCode(this ElravoCoreErrorCode errorCode, FunctionCode functionCode, MinorCode minorCode)
        {
            ulong mask = GetUshortUnmask(Shift.FSHIFT) | GetUshortUnmask(Shift.MISHIFT);
            return (SetCode((ulong)errorCode, (ulong)functionCode | (ulong)minorCode, mask));
        }

        /// <summary>
        /// Returns the field's bits set, for example 0xffff_0000 for a Shift value of 16. SetCode
        /// inverts it to clear the field.
        /// </summary>
        private static ulong GetUshortUnmask(Shift shift)
        {
            return UshortMask(ulong.MaxValue, (int)shift);
        }

        /// <summary>
        /// Only the lower 32 bits are matched against ElravoCoreErrorCode members. On a match, the
        /// result keeps the upper bits of baseCode, including the platform. With no match the
        /// result is 0. setCode itself is not masked, so any bits it has outside mask pass through.
        /// </summary>
        private static ElravoCoreErrorCode SetCode(ulong baseCode, ulong setCode, ulong mask)
        {
            // Example: baseCode 0x0001_0000_0002_0003, mask 0xffff_0000 and setCode 0x0005_0000
            // give 0x0001_0000_0005_0003, which the next line cuts to 0x0005_0003.
            ulong newErrorCode = (baseCode & ~mask) | setCode;
            newErrorCode &= 0xffff_ffff;

            var ret = Enum.GetValues(typeof(ElravoCoreErrorCode)).Cast<ElravoCoreErrorCode>()
                .Where(h => ((ulong)h & 0xffff_ffff) == newErrorCode).FirstOrDefault();
            //該当するEnum値が見つかったときは上位bitを含めた値を返す
            if (ret != 0)
            {
                // Rebuilds the full 64-bit value from baseCode, so the platform and major bits
                // that the 32-bit match ignored are kept.
                ret = (ElravoCoreErrorCode)(baseCode & ~mask | setCode);
            }

            return ret;
        }
    }
}
