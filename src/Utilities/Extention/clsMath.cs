using System;
using System.Collections.Generic;

namespace Utilities
{
    public static class clsMath
    {
        public static int val_intEnum(this object st)
        {
            return (int)st;
        }

        public static UInt32 val_uintEnum(this object st)
        {
            // Unboxes as int first, so the enum must be int-based; negatives wrap, -1 becoming
            // 4294967295.
            return (UInt32)(int)st;
        }

        public static long val_longEnum(this object st)
        {
            // Needs a boxed long or long-based enum; a boxed int throws InvalidCastException.
            return (long)st;
        }

        public static byte val_byteEnum(this object st)
        {
            // Goes through text parsing, so values outside 0 to 255 give 0 rather than wrapping.
            return ((int)st).val_Byte();
        }

        public static int ValInt(this object _enum)
        {
            return (int)_enum;
        }

        public static decimal val_Decimal(this object st)
        {
            return st.val_Decimal(false);
        }

        public static decimal val_Decimal(this object st,bool WithAshar)
        {

            if (st == null || st.ToStringNull().Equals(string.Empty))
                return 0;

            // در صورتی که متن ورودی شامل ممیز باشد
            // متن جدا شده و  در انتها با دقت اصلی برگشت داده ماحتههم میشود 
            // یعنی ممیز حذف نمیشود
            string input = st.ToStringNull();
            string endst = "";
            // The fraction is set aside and appended after the sign fix, so it survives: "12-.5"
            // gives -12.5.
            if (input.IndexOf('.') > -1)
            {
                endst = input.Substring(input.IndexOf('.'));
                input = input.Remove(input.IndexOf('.'));
                st = input;
            }

            // در صورتیکه منفی در وسط کلمه باشد مجدد به اول مورد انتظار خود بر گردانده میشود 
            int npindex = input.IndexOf('-');
            // A '-' after the first character moves to the front and drops what followed: "12-5"
            // gives -12.
            if (npindex > 0)
            {
                input = input.Remove(npindex);
                input = "-" + input;
                st = input;
            }

            // در صورتیکه ممیز در وسط کلمه باشد یعنی در صورتی که دز برگشتی ممیز وجود داشته باشد 
            // تبدیل به رقم تمام میشود // مانند دقت اعشاری و نا سالم بر گشتن عدد در قسمت اننوع
            int istindex = input.IndexOf('.');
            if (istindex > 0)
            {
                input = input.Remove(istindex, input.Length - (istindex));
                st = input;
            }

            // ادامه عدد اصلی
            st = st + endst;


            decimal num = 0;
            // Commas go and '/' serves as decimal point, so "1,234/5" gives 1234.5; unparsable
            // text leaves 0.
            decimal.TryParse(st.ToString().Replace(",","").Replace('/', '.'), out num);
            return num;
        }

        public static int val_int(this object st)
        {

            if (st == null || st.ToStringNull().Equals(string.Empty))
                return 0;

            string input = st.ToString();
            // در صورتیکه منفی در وسط کلمه باشد مجدد به اول مورد انتظار خود بر گردانده میشود 
            int npindex = input.IndexOf('-');
            // Truncates, not rounds: "12.9" gives 12. The '-' index comes from the full text, so
            // "12.5-" gives -12.
            if (input.IndexOf('.') > -1)
            {
                input = input.Remove(input.IndexOf('.'));
                st = input;
            }
            if (npindex > 0)
            {
                // All minus signs are removed and the digits kept, so "1-2" gives -12, unlike
                // val_Decimal's -1.
                input = input.Replace("-", "");
                input = "-" + input;
                st = input;
            }

            // در صورتیکه ممیز در وسط کلمه باشد یعنی در صورتی که دز برگشتی ممیز وجود داشته باشد 
            // تبدیل به رقم تمام میشود // مانند دقت اعشاری و نا سالم بر گشتن عدد در قسمت اننوع
            int istindex = input.IndexOf('.');
            if (istindex > 0)
            {
                input = input.Remove(istindex, input.Length - (istindex));
                st = input;
            }

            // در صورتی که خالی باشد عدد صفر هم نستباررند 
            int num = 0;
            int.TryParse((st.ToStringNull().Replace(",","")), out num);

            return num;
        }

        public static long val_long(this object st)
        {
            if (st == null || st == System.DBNull.Value)
                return 0;

            string input = st.ToStringNull();
            // در صورتیکه منفی در وسط کلمه باشد مجدد به اول مورد انتظار خود بر گردانده میشود 
            int npindex = input.IndexOf('-');

            // Holds the fraction from the first '.', used to round half away from zero: "2.5"
            // gives 3, "-2.5" gives -3.
            string decimalpart = "";

            if (input.IndexOf('.') > -1)
            {
                decimalpart = input.Substring(input.IndexOf('.'));
                input = input.Remove(input.IndexOf('.'));
                st = input;
            }

            // Spaces go too. For "2.5-" the sign moves to give -2, then the stripped fraction
            // rounds it to -3.
            if (npindex > 0)
            {
                input = input.Replace("-", "").Replace(" ", "");
                input = "-" + input;
                st = input;
            }

            // در صورتی که خالی باشد عدد صفر هم نستباررند 
            long num = 0;
            long.TryParse((st.ToStringNull().Replace(",","")), out num);


            // در صورتی که نیم یا بالای نیم باشد یکی هم به عدد اصلی اضافه می شود 
            if (decimalpart != "" && decimalpart.Replace("-", "").val_double() >= 0.5)
            {
                // اگر عدد مثبت باشد - باید نیم عدد یکی هم بیشتر فرض شود
                if (!input.StartsWith("-"))
                    num++;
                // اگر عدد منفی باشد عدد یک شماره باید کم شود چون منفی می شود
                else
                    num--;
            }


            return num;
        }

        public static double val_double3(this object st)
        {
            string input = st.ToStringNull().Replace('/', '.');
            // در صورتیکه منفی در وسط کلمه باشد مجدد به اول مورد انتظار خود بر گردانده میشود 
            int npindex = input.IndexOf('-');
            if (npindex > 0)
            {
                input = input.Remove(npindex);
                input = "-" + input;
                st = input;
            }

            // Restarts from st, which holds the moved sign only if that branch ran.
            input = st.ToStringNull().Replace(",", "").Replace('/', '.');
            int istindex = input.IndexOf('.');
            if (istindex >= 0)
            {
                // Truncates to three fraction digits without rounding: "1.23456" gives 1.234.
                if (istindex + 3 < input.Length)
                    input = input.Substring(0, istindex + 4);
            }

            double num = 0;
            double.TryParse(input, out num);

            return num;
        }

        public static double val_double(this object st)
        {
            string input = st.ToStringNull().Replace('/', '.');
            // در صورتیکه منفی در وسط کلمه باشد مجدد به اول مورد انتظار خود بر گردانده میشود 
            int npindex = input.IndexOf('-');
            if (npindex > 0)
            {
                input = input.Remove(npindex);
                input = "-" + input;
                st = input;
            }

            // در صورتی که خالی باشد عدد صفر هم نستباررند 
            double num = 0;
            double.TryParse(st.ToStringNull().Replace(",","").Replace('/', '.'), out num);

            return num;
        }

        public static float val_float(this object st, int AsharNumber = -1)
        {
            string input = st.ToStringNull().Replace('/', '.');
            // در صورتیکه منفی در وسط کلمه باشد مجدد به اول مورد انتظار خود بر گردانده میشود 
            int npindex = input.IndexOf('-');
            if (npindex > 0)
            {
                input = input.Remove(npindex);
                input = "-" + input;
                st = input;
            }

            input = st.ToStringNull().Replace(",", "").Replace('/', '.');
            if (AsharNumber != -1)
            {
                int istindex = input.IndexOf('.');
                if (istindex >= 0)
                {
                    // Keeps AsharNumber fraction digits without rounding: "3.14159" with 2 gives
                    // 3.14; the default -1 keeps all.
                    if (istindex + AsharNumber < input.Length)
                        input = input.Substring(0, istindex + AsharNumber + 1);
                }
            }

            // در صورتی که خالی باشد عدد صفر هم نستباررند 
            float num = 0;
            float.TryParse(input, out num);

            return num;
        }

        public static byte val_Byte(this object st)
        {
            string input = st.ToStringNull().Replace('/', '.');
            // در صورتیکه منفی در وسط کلمه باشد مجدد به اول مورد انتظار خود بر گردانده میشود 
            int npindex = input.IndexOf('-');
            if (npindex > 0)
            {
                input = input.Remove(npindex);
                input = "-" + input;
                st = input;
            }


            // در صورتی که خالی باشد عدد صفر هم نستباررند 
            byte num = 0;
            // Only whole numbers 0 to 255 parse; negatives, fractions like "12/5" and larger
            // values give 0.
            byte.TryParse(st.ToStringNull().Replace(",", "").Replace('/', '.'), out num);

            return num;
        }

        public static Boolean val_bool(this object st)
        {
            // Words are tested first, since "true" reads as 0 numerically; other text is true only
            // if nonzero.
            if (st.ToStringNull().Equals(string.Empty) || st.ToStringNull().ToLower().Equals("false".ToLower()) || st.ToStringNull().ToLower().Equals("غیر_فعال".ToLower()))
                return false;
            else if (st.ToStringNull().ToLower().Equals("True".ToLower()) || st.ToStringNull().ToLower().Equals("فعال".ToLower()))
                return true;
            else if (st.val_double() == 0)
                return false;
            else
                return true;
        }

        public static int val_intBool(this object st)
        {

            // Stricter than val_bool: only "true" or exactly 1 give 1, so "2" gives 0.
            if (st.ToStringNull().ToLower() == "true".ToLower() || st.val_double() == 1)
                return 1;
            else
                return 0;
        }

        public static byte val_BoolByte(this string st)
        {
            // Case-insensitive; any other text gives 0, and a null string throws
            // NullReferenceException.
            if (st.ToUpper() == "TRUE")
                return 1;
            else
                return 0;
        }

        public static bool isdigit(this string s)
        {
            // An empty string returns true; char.IsDigit also accepts non-Latin decimal digits
            // such as Arabic-Indic ones.
            foreach (char c in s)
            {
                if (!char.IsDigit(c))
                    return false;
            }
            return true;
        }

        #region Setrar Name

        public static string GetNameESetrr(this Enum Setrr, bool withNewName = false)
        {
            // '_', 'é', 'ù' and 'ú' become a space, " / ", " ) " and " ( ", so member AéB reads "A
            // / B".
            string res = Setrr.ToStringNull().Replace("_", " ");
            res = res.Replace("é", " / ");
            res = res.Replace("ù", " ) ");
            res = res.Replace("ú", " ( ");
            return res;
        }

        public static string GetNameESetrr(this Enum Setrr)
        {
            return Setrr.GetNameESetrr(false);
        }
 
        #endregion Setrar Name
    }
}
