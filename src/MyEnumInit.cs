/*
 * Fills WinForms combo boxes with the values of four fixed enum types. Each method builds a
 * DataTable with a String column holding the text from EnumDescription.GetEnumDesc and a Value
 * column holding the number. It then binds that table so the box shows the text and SelectedValue
 * yields the Int32. The steps match EnumDescription.Init_Combox with the enum type fixed in each
 * method.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace Li.CreateFile
{
    public class MyEnumInit
    {
        /// <summary>
        /// Rows follow the order of Enum.GetValues, which sorts by value as unsigned numbers, not
        /// by declaration order.
        /// </summary>
        public static void Init_FileUnitToCombox(ComboBox cbx)
        {
            Array myEnums = Enum.GetValues(typeof(MyEnum.MyEnumFileUnit));
            DataTable dt = new DataTable();
            dt.Columns.Add("String", Type.GetType("System.String"));
            dt.Columns.Add("Value", typeof(Int32));
            // Members that share a number each get a row, and those rows show the same text,
            // because GetEnumDesc looks the field up by the single name ToString returns.
            foreach (MyEnum.MyEnumFileUnit myEnum in myEnums)
            {
                string description = EnumDescription.GetEnumDesc(myEnum);
                DataRow _row = dt.NewRow();
                _row[0] = description;
                // Formatting as decimal and then parsing yields the number; a value beyond Int32
                // range throws OverflowException.
                _row[1] = Int32.Parse(myEnum.ToString("d"));
                dt.Rows.Add(_row);
            }
            cbx.DataSource = dt;
            cbx.DisplayMember = "String";
            cbx.ValueMember = "Value";
        }
        /// <summary>
        /// Same steps for the naming-rule enum; a member without a Description shows its name.
        /// </summary>
        public static void Init_MyEnumCreateNameRuleToCombox(ComboBox cbx)
        {
            Array myEnums = Enum.GetValues(typeof(MyEnum.MyEnumCreateNameRule));
            DataTable dt = new DataTable();
            dt.Columns.Add("String", Type.GetType("System.String"));
            dt.Columns.Add("Value", typeof(Int32));
            foreach (MyEnum.MyEnumCreateNameRule myEnum in myEnums)
            {
                string description = EnumDescription.GetEnumDesc(myEnum);
                DataRow _row = dt.NewRow();
                _row[0] = description;
                _row[1] = Int32.Parse(myEnum.ToString("d"));
                dt.Rows.Add(_row);
            }
            cbx.DataSource = dt;
            cbx.DisplayMember = "String";
            cbx.ValueMember = "Value";
        }

        /// <summary>
        /// Same steps for the increase-type enum; an Int32 SelectedValue can be cast back to this
        /// enum by the caller.
        /// </summary>
        public static void Init_MyEnumIncreaseTypeToCombox(ComboBox cbx)
        {
            Array myEnums = Enum.GetValues(typeof(MyEnum.MyEnumIncreaseType));
            DataTable dt = new DataTable();
            dt.Columns.Add("String", Type.GetType("System.String"));
            dt.Columns.Add("Value", typeof(Int32));
            foreach (MyEnum.MyEnumIncreaseType myEnum in myEnums)
            {
                string description = EnumDescription.GetEnumDesc(myEnum);
                DataRow _row = dt.NewRow();
                _row[0] = description;
                _row[1] = Int32.Parse(myEnum.ToString("d"));
                dt.Rows.Add(_row);
            }
            cbx.DataSource = dt;
            cbx.DisplayMember = "String";
            cbx.ValueMember = "Value";
        }
        /// <summary>
        /// Same steps for the plan-type enum.
        /// </summary>
        public static void Init_MyEnumPlanTypeTypeToCombox(ComboBox cbx)
        {
            Array myEnums = Enum.GetValues(typeof(MyEnum.MyEnumPlanType));
            DataTable dt = new DataTable();
            dt.Columns.Add("String", Type.GetType("System.String"));
            dt.Columns.Add("Value", typeof(Int32));
            foreach (MyEnum.MyEnumPlanType myEnum in myEnums)
            {
                string description = EnumDescription.GetEnumDesc(myEnum);
                DataRow _row = dt.NewRow();
                _row[0] = description;
                _row[1] = Int32.Parse(myEnum.ToString("d"));
                dt.Rows.Add(_row);
            }
            // Assigning DataSource rebinds the box, so calling a method again refills the list
            // instead of appending to it.
            cbx.DataSource = dt;
            cbx.DisplayMember = "String";
            cbx.ValueMember = "Value";
        }
    }
}
