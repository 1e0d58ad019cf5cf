/*
 * Checks the helpers apart from the form: MyCreateFile's reading, FileTimeInfo's newest-file
 * lookup and the enum-to-combo binders, each in the test's empty folder.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Li.CreateFile.MyClass;
using Li.CreateFile.MyEnum;
using Xunit;

namespace Li.CreateFile.Tests
{
    public class HelperTests : TestBase
    {
        [Fact]
        public void MyCreateFile_ReadsFiles()
        {
            string path = Path.Combine(dir, "read.txt");
            File.WriteAllText(path, "hello word");
            MyCreateFile reader = new MyCreateFile();
            // A count of 4 returns only the first four bytes; a count past the end returns exactly
            // the ten bytes of the file.
            Assert.Equal(Encoding.ASCII.GetBytes("hell"), reader.ReadBigFile(path, 4));
            Assert.Equal(Encoding.ASCII.GetBytes("hello word"), reader.ReadBigFile(path, 100));
            Assert.Equal("hello word", reader.ReaderFile(path));
        }

        [Fact]
        public void GetLatestFileTimeInfo_PicksTheNewestMatchIgnoringCase()
        {
            File.WriteAllText(Path.Combine(dir, "demo-1.txt"), "");
            // The sleeps give the three files increasing write times.
            Thread.Sleep(50);
            File.WriteAllText(Path.Combine(dir, "DEMO-2.txt"), "");
            Thread.Sleep(50);
            File.WriteAllText(Path.Combine(dir, "other.txt"), "");
            // DEMO-2.txt wins despite its case, and other.txt, though newest, does not match; no
            // match at all gives null.
            Assert.Equal("DEMO-2.txt", FileTimeInfo.GetLatestFileTimeInfo(dir, "demo-").FileName);
            Assert.Null(FileTimeInfo.GetLatestFileTimeInfo(dir, "none-"));
        }

        [Fact]
        public void EnumCombos_ListTheEnumsNamesAndValues()
        {
            // A combo that is on no form needs a BindingContext before its DataSource fills Items.
            ComboBox combo = new ComboBox { BindingContext = new BindingContext() };
            EnumDescription.Init_Combox(combo, MyEnumFileUnit.MB);
            Assert.Equal(new[] { "KB", "MB", "GB" }, Texts(combo));
            // The Value column holds each member's int value.
            Assert.Equal(new[] { 0, 1, 2 }, ((DataTable)combo.DataSource).Rows.Cast<DataRow>().Select(row => (int)row["Value"]));
            // Binding the same combo again replaces its items.
            MyEnumInit.Init_MyEnumPlanTypeTypeToCombox(combo);
            Assert.Equal(new[] { "立即创建", "自动创建" }, Texts(combo));
        }
    }
}
