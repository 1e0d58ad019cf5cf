/*
 * Turns enum values into display text and binds them to a combo box. GetEnumDesc returns the first
 * DescriptionAttribute text on the value's field, or else the value's name. Init_Combox runs it
 * over every value of an enum type to build a two-column table that feeds the combo box.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using System.Data;

namespace Li.CreateFile
{
    public class EnumDescription
    {
        public static string GetEnumDesc(Enum e)
        {
            // A combined flags value or an undefined number has no matching field, so its text is
            // returned.
            FieldInfo EnumInfo = e.GetType().GetField(e.ToString());
            if (EnumInfo == null)
            {
                return e.ToString();
            }

            // Only attributes declared on the field itself are read; when there are several, the
            // first one returned wins.
            DescriptionAttribute[] EnumAttributes = (DescriptionAttribute[])EnumInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);

            if (EnumAttributes.Length > 0)
            {

                return EnumAttributes[0].Description;

            }

            return e.ToString();

        }
        /// <summary>
        /// myEnum only supplies its type, so any value of the enum produces the same list.
        /// </summary>
        public static void Init_Combox(ComboBox cbx, ValueType myEnum)
        {
            Array myEnums = Enum.GetValues(myEnum.GetType());
            DataTable dt = new DataTable();
            dt.Columns.Add("String", Type.GetType("System.String"));
            dt.Columns.Add("Value", typeof(Int32));
            foreach (Enum myEnum2 in myEnums)
            {
                string description = EnumDescription.GetEnumDesc(myEnum2);
                DataRow _row = dt.NewRow();
                _row[0] = description;
                // The number comes from formatting as decimal and then parsing, so a value outside
                // Int32 range throws OverflowException.
                _row[1] = Int32.Parse(myEnum2.ToString("d"));
                dt.Rows.Add(_row);
            }
            cbx.DataSource = dt;
            cbx.DisplayMember = "String";
            cbx.ValueMember = "Value";
        }
    }
}
