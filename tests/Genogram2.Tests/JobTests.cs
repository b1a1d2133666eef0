using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Genogram2.Tests
{
    public class JobTests
    {
        [Fact]
        public void Start_OpensWindowWithCanvasToolbarAndPanels()
        {
            using (var d = new FormDriver())
            {
                Assert.Equal("Genogram", d.Form.Text);
                Assert.True(d.C<PictureBox>("pictureBox1").Image != null);
                Assert.True(d.Field<ToolStrip>("toolStrip1").Items.Count > 15);
                Assert.True(d.C<Panel>("pnlNone").Visible);
                Assert.True(d.C<TextBox>("txtAddNotes").Visible);
                Assert.Equal("Beta 1.0.1", d.C<Label>("lblVersion").Text);
                Assert.Contains("Icon Size", d.C<Label>("lblTBZoom").Text);
            }
        }

        [Fact]
        public void AddPerson_PlacesBesideRelativeAndStoresRelation()
        {
            using (var d = new FormDriver())
            {
                d.AddPerson("Ann", "Smith", "Female", "1950", index: true);
                d.AddPerson("Bob", "Smith", "Male", "", "Ann Smith", "Partner", "Divorce");
                Person ann = d.Person("Ann Smith"), bob = d.Person("Bob Smith");
                Assert.True(ann.getIsIndex());
                Assert.Equal(0, bob.BirthYear);
                Assert.NotEqual(ann.Symbol.X, bob.Symbol.X);
                Relation r = d.Relations.Cast<Relation>().Single();
                Assert.Equal(4, r.Type);
                Assert.Equal(3, r.Var);
                Assert.Contains("4%Ann Smith%Bob Smith%3%", d.Saved);
            }
        }
    }
}
