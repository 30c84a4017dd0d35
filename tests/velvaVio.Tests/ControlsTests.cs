/*
 * Checks the data controls on a real, shown Form: a BindTextBox bound to an oXBindingSource of
 * Item and driven by an oXEditNavigateEx, plus a lookup popup, a rule manager and two drawn
 * controls. xUnit builds a new instance for each test, so every test starts from the constructor's
 * state: one item Alfa/A1 with no edit open. Dispose then disposes the form. The tests change
 * state through the navigator, WriteValue and the popup, and read it back from the box and the
 * source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZalmeDor.Controls;
using ZalmeDor.Controls.Popup;
using ZalmeDor.DataBinding;
using ZalmeDor.RuleEngine;

namespace velvaVio.Tests
{
    /// <summary>
    /// A screen joined as the data screens join it: one binding source shared by a bound box,
    /// the navigator and the rules.
    /// </summary>
    public class ControlsTests : IDisposable
    {
        /// <summary>
        /// Row type: Oznaka is the code the popup writes, and Ime is the name shown.
        /// </summary>
        public class Item
        {
            public string Oznaka { get; set; }
            public string Ime { get; set; }
        }

        /// <summary>
        /// Given to the popup as its BindCollumnAttributeType. It adds nothing to its base.
        /// </summary>
        public class ItemColumn : oXDataGridCollumnAttribute { }

        class ItemSource : oXBindingSource<Item>
        {
            /// <summary>
            /// Returns a new, empty Item on each call, so its Ime is null.
            /// </summary>
            public override Item CreateBindObject() { return new Item(); }
        }

        class ItemRules : BindRuleManager
        {
            public ItemRules()
            {
                // An Item with an empty or null Ime breaks this rule. The new-record test expects
                // its text as "Empty text (Ime)".
                AddRule(new Rule("Ime", "Empty text", "Ime"), (target, rule) => !string.IsNullOrEmpty(((Item)target).Ime));
            }
        }

        /// <summary>Stands for a lookup whose ApplyFilter asks the database for a prefix.</summary>
        class ItemPopup : oXBindPopupFormEx<Item>
        {
            /// <summary>
            /// The codes start with different letters, so a one-letter prefix matches at most one
            /// item.
            /// </summary>
            readonly Item[] m_All = { new Item { Oznaka = "A1", Ime = "Alfa" }, new Item { Oznaka = "B2", Ime = "Beta" } };

            public ItemPopup()
            {
                ValueMember = "Oznaka";
                DataMember = "Ime";
                BindCollumnAttributeType = typeof(ItemColumn);
                BindingSource = new ItemSource();
            }

            /// <summary>
            /// Reads the named property of each item by reflection and keeps the items whose value
            /// starts with expresion. For example, Oznaka with "B" keeps only B2.
            /// </summary>
            protected override void ApplyFilter(string dataPropertyName, string expresion)
            {
                // Clears the source first, so matches from an earlier filter do not stay in it.
                BindingSource.Clear();
                ((ItemSource)BindingSource).Bind(m_All.Where(i => ((string)typeof(Item).GetProperty(dataPropertyName).GetValue(i, null)).StartsWith(expresion)), false);
            }

            /// <summary>
            /// Runs the protected PrepareForm and returns where it placed the popup window.
            /// </summary>
            public System.Drawing.Point PreparedAt() { PrepareForm(); return m_PopupForm.Location; }
        }

        readonly Form m_Form = new Form();
        readonly ItemSource m_Source = new ItemSource();
        readonly oXEditNavigateEx m_Nav = new oXEditNavigateEx();
        readonly BindTextBox m_Box = new BindTextBox();

        public ControlsTests()
        {
            // A single item, so Current is always this Alfa/A1 item until New adds a second one.
            m_Source.Bind(new[] { new Item { Oznaka = "A1", Ime = "Alfa" } }, false);
            m_Nav.BindingSource = m_Source;
            m_Form.Controls.Add(m_Box);
            m_Box.iBindingControl.BindingSource = m_Source;
            m_Box.iBindingControl.EditNavigate = m_Nav;
            // The box shows and writes Ime; the popup test changes this to Oznaka.
            m_Box.iBindingControl.ValueMember = "Ime";
            // Showing the form gives the controls window handles before any test uses them.
            m_Form.Show();
        }

        public void Dispose()
        {
            m_Form.Dispose();
        }

        [Fact]
        public void BoundBoxWritesOnlyWhileEditing()
        {
            // Outside an edit the box is read-only and shows the item's Ime.
            Assert.True(m_Box.ReadOnly);
            Assert.Equal("Alfa", m_Box.Text);

            m_Nav.BeginEdit();
            Assert.False(m_Box.ReadOnly);
            m_Box.Text = "Gama";
            // Cancelling throws away the typed Gama: the item and the box are both Alfa again, and
            // the box is locked.
            m_Nav.CancelEdit(true);
            Assert.Equal("Alfa", m_Source.Current.Ime);
            Assert.Equal("Alfa", m_Box.Text);
            Assert.True(m_Box.ReadOnly);

            m_Nav.BeginEdit();
            m_Box.Text = "Beta";
            m_Box.iBindingControl.WriteValue(); // leaving the box
            m_Nav.EndEdit(true);
            Assert.Equal("Beta", m_Source.Current.Ime);
            Assert.True(m_Box.ReadOnly);
        }

        [Fact]
        public void BoundBoxReportsEachWriteOnceAndKeepsItsValueWhenItsNavigatorChanges()
        {
            List<BindingCompleteState> seen = new List<BindingCompleteState>();
            m_Box.iBindingControl.BindingComplete += (s, e) => seen.Add(e.BindingCompleteState);
            m_Box.iBindingControl.WriteValue();
            m_Box.iBindingControl.ReadValue();
            // Each call raises BindingComplete exactly once, so there are two Success entries, in
            // call order.
            Assert.Equal(new[] { BindingCompleteState.Success, BindingCompleteState.Success }, seen.ToArray());

            m_Box.iBindingControl.UpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            // Swapping the navigator while in OnPropertyChanged mode must not write to the item or
            // reload the box: both stay Alfa.
            m_Box.iBindingControl.EditNavigate = new oXEditNavigateEx();
            Assert.Equal("Alfa", m_Box.Text);
            Assert.Equal("Alfa", m_Source.Current.Ime);
        }

        [Fact]
        public void NewOnAPlainBindingSourceIsRefusedBeforeAnythingChanges()
        {
            oXEditNavigate nav = new oXEditNavigate();
            nav.BindingSource = new BindingSource(new List<Item>(), null);
            // A plain BindingSource cannot make a new record. New throws, and IsNew shows nothing
            // was started.
            Assert.Throws<InvalidOperationException>(() => nav.New());
            Assert.False(nav.IsNew);
        }

        [Fact]
        public void BrokenRuleKeepsNewRecordInEditAndKeptRuleSaves()
        {
            ItemRules rules = new ItemRules();
            rules.BindingSource = m_Source;
            // Cancelling EndingEdit when a rule fails makes EndEdit leave the record in edit.
            m_Nav.EndingEdit += (s, e) => { if (!rules.CheckRules()) e.Cancel = true; };

            m_Nav.New();
            m_Nav.EndEdit(true);
            // The new item's Ime is null, so the rule fails. The record stays new and the box
            // stays editable, with exactly one broken rule.
            Assert.True(m_Nav.IsNew);
            Assert.False(m_Box.ReadOnly);
            Assert.Equal("Empty text (Ime)\n", rules.BrokenRulesCollection.Single().ToString());

            m_Box.Text = "Gama";
            m_Box.iBindingControl.WriteValue(); // leaving the box
            // With Gama written to the item the rule holds. EndEdit completes and adds the record
            // after Alfa.
            m_Nav.EndEdit(true);
            Assert.False(m_Nav.IsNew);
            Assert.True(m_Box.ReadOnly);
            Assert.Equal(new[] { "Alfa", "Gama" }, m_Source.Select(i => i.Ime).ToArray());
        }

        [Fact]
        public void CancelOfNewRecordRemovesIt()
        {
            m_Nav.New();
            // New adds the record at once, so the count goes from 1 to 2 before any save.
            Assert.Equal(2, m_Source.Count);
            m_Nav.CancelEdit(true);
            // Cancelling a new record removes it, and the box returns to Alfa.
            Assert.Equal(1, m_Source.Count);
            Assert.Equal("Alfa", m_Box.Text);
        }

        [Fact]
        public void PopupFilteredByPrefixWritesTheCodeOfTheMatch()
        {
            // The box now binds Oznaka, which is the popup's ValueMember.
            m_Box.iBindingControl.ValueMember = "Oznaka";
            Label name = new Label();
            m_Form.Controls.Add(name);
            ItemPopup popup = new ItemPopup();
            popup.ParentControl = m_Box;
            // The label is expected to receive the accepted item's DataMember, Ime.
            popup.DataMemberControl = name;
            object accepted = null;
            popup.Accept += (s, e) => accepted = e.Object;

            m_Nav.BeginEdit();
            m_Box.Text = "B";
            // Only B2 starts with "B". The single match is expected to be accepted, writing B2 to
            // the box and the item and Beta to the label.
            popup.ShowByValueMember();

            Assert.Equal("Beta", ((Item)accepted).Ime);
            Assert.Equal("B2", m_Box.Text);
            Assert.Equal("B2", m_Source.Current.Oznaka);
            Assert.Equal("Beta", name.Text);
        }

        [Fact]
        public void PopupOpensBelowItsBox()
        {
            ItemPopup popup = new ItemPopup();
            popup.ParentControl = m_Box;
            // The popup's top-left corner should sit at the box's bottom-left corner in screen
            // coordinates.
            Assert.Equal(m_Box.PointToScreen(new System.Drawing.Point(0, m_Box.Height)), popup.PreparedAt());
        }

        [Fact]
        public void LabelOfTheDesignersHeightShowsItsText()
        {
            oXMultilangLabel label = new oXMultilangLabel { Text = "Password", Size = new System.Drawing.Size(160, 13) };
            m_Form.Controls.Add(label);
            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(label.Width, label.Height);
            label.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height));
            // Scans the leftmost 30 columns over all rows; with a height of 13 that is 390 pixels.
            // A dark red channel there means text was drawn.
            Assert.Contains(Enumerable.Range(0, 30 * bmp.Height), i => bmp.GetPixel(i % 30, i / 30).R < 100);
        }

        [Fact]
        public void LeftGroupTitleShowsFromItsTop()
        {
            oXGroupControl group = new oXGroupControl { Text = "Candidate category", TitleAligment = TitleBoxAligment.Left, Size = new System.Drawing.Size(300, 120) };
            m_Form.Controls.Add(group);
            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(group.Width, group.Height);
            group.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height));
            // Scans the top-left 25 by 40 pixel block for a pixel whose blue channel is below 100,
            // where a left-aligned title would be drawn.
            Assert.Contains(Enumerable.Range(0, 25 * 40), i => bmp.GetPixel(i % 25, i / 25).B < 100);
        }
    }
}
