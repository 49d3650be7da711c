/*
 * Each test opens a hand-written PDF whose fields are known and finds them through InterForm by
 * name and index. It then reads and changes them through FormField, Control2 and Widget2, or
 * drives them with a FormFiller that reports to a recording IFillerAssistCallback. Most tests
 * finish by saving, reopening and looking the fields up again, so what is checked is what reached
 * the file. XML and FDF exchange is checked by exporting, changing values and importing again,
 * including a refused import that leaves every field as it was. An InterForm needs a loaded
 * document.
 */
using System;
using System.IO;
using ErrorCode = evviria.common.ErrorCode;
using evviria.pdf;
using evviria.pdf.annots;
using evviria.common.fxcrt;
using evviria.fdf;
using evviria.pdf.interform;
using Xunit;

namespace Evviria.Tests
{
    public class FormTests
    {
        // One page with four fields: a text field "name" (value, default value, MaxLen 8), a
        // check box "agree" (states Yes/Off, no default), a combo box "color" with options
        // Red/Green (default Green) and a text field "addr.city" with two widgets on the page.
        static string WriteFormPdf()
        {
            // Entry n of this array becomes object n, counting from 1, as the references show: 4 0
            // R is the "name" field, and 7 0 R is the empty appearance stream that both check-box
            // states share. Fields lists 8 (addr), not the city widgets. Widgets 10 and 11 reach
            // "addr.city" only through the Kids of 8 and 9, while the page's Annots lists them
            // directly. /Ff 131072 is bit 18 of the field flags, the combo flag.
            string[] objects = {
                "<< /Type /Catalog /Pages 2 0 R /AcroForm << /Fields [4 0 R 5 0 R 6 0 R 8 0 R] >> >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 300 300] /Annots [4 0 R 5 0 R 6 0 R 10 0 R 11 0 R] >>",
                "<< /FT /Tx /T (name) /V (Ann) /DV (nobody) /MaxLen 8 /Type /Annot /Subtype /Widget /Rect [10 10 100 30] /P 3 0 R >>",
                "<< /FT /Btn /T (agree) /V /Off /AS /Off /Type /Annot /Subtype /Widget /Rect [10 40 30 60] /P 3 0 R /AP << /N << /Yes 7 0 R /Off 7 0 R >> >> >>",
                "<< /FT /Ch /Ff 131072 /T (color) /Opt [(Red) (Green)] /V (Red) /DV (Green) /Type /Annot /Subtype /Widget /Rect [10 70 100 90] /P 3 0 R >>",
                "<< /Type /XObject /Subtype /Form /BBox [0 0 20 20] /Length 0 >>\nstream\n\nendstream",
                "<< /T (addr) /Kids [9 0 R] >>",
                "<< /FT /Tx /T (city) /Parent 8 0 R /Kids [10 0 R 11 0 R] >>",
                "<< /Type /Annot /Subtype /Widget /Parent 9 0 R /Rect [10 100 100 120] /P 3 0 R >>",
                "<< /Type /Annot /Subtype /Widget /Parent 9 0 R /Rect [10 130 100 150] /P 3 0 R >>",
            };
            // HandWrittenPdf.Write takes a folder and the object bodies and returns the path of
            // the file it wrote, which TestPdf.Open and the PdfDocument constructor accept.
            return HandWrittenPdf.Write(Path.GetTempPath(), objects);
        }

        // One page with a field of each kind: a text field "name", a check box "agree", a radio
        // button "size" (widgets S and L), a combo box "color", a list box "animal.pets" (its type
        // and options inherited from "animal"), a push button "submit" and a signature field "sig";
        // the form gives a default appearance (Helvetica 10).
        static string WriteAllKindsPdf() => HandWrittenPdf.Write(Path.GetTempPath(),
            "<< /Type /Catalog /Pages 2 0 R /AcroForm << /Fields [4 0 R 5 0 R 6 0 R 9 0 R 10 0 R 12 0 R 13 0 R] /DA (/Helv 10 Tf 0 g) /DR << /Font << /Helv << /Type /Font /Subtype /Type1 /BaseFont /Helvetica >> >> >> >> >>",
            "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
            "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 300 300] /Annots [4 0 R 5 0 R 7 0 R 8 0 R 9 0 R 11 0 R 12 0 R 13 0 R] >>",
            "<< /FT /Tx /T (name) /V (Ann) /Type /Annot /Subtype /Widget /Rect [10 10 100 30] /P 3 0 R >>",
            "<< /FT /Btn /T (agree) /V /Yes /AS /Yes /Type /Annot /Subtype /Widget /Rect [10 40 30 60] /P 3 0 R /AP << /N << /Yes 14 0 R /Off 14 0 R >> >> >>",
            "<< /FT /Btn /Ff 32768 /T (size) /V /L /Kids [7 0 R 8 0 R] >>",
            "<< /Type /Annot /Subtype /Widget /Parent 6 0 R /Rect [40 40 60 60] /P 3 0 R /AS /Off /AP << /N << /S 14 0 R /Off 14 0 R >> >> >>",
            "<< /Type /Annot /Subtype /Widget /Parent 6 0 R /Rect [70 40 90 60] /P 3 0 R /AS /L /AP << /N << /L 14 0 R /Off 14 0 R >> >> >>",
            "<< /FT /Ch /Ff 131072 /T (color) /Opt [(Red) (Green)] /V (Green) /Type /Annot /Subtype /Widget /Rect [10 70 100 90] /P 3 0 R >>",
            "<< /FT /Ch /T (animal) /Opt [(Cat) (Dog) (Fish)] /Kids [11 0 R] >>",
            "<< /T (pets) /Parent 10 0 R /V (Dog) /Type /Annot /Subtype /Widget /Rect [10 100 100 140] /P 3 0 R >>",
            "<< /FT /Btn /Ff 65536 /T (submit) /Type /Annot /Subtype /Widget /Rect [10 150 100 170] /P 3 0 R >>",
            "<< /FT /Sig /T (sig) /Type /Annot /Subtype /Widget /Rect [10 180 100 200] /P 3 0 R >>",
            "<< /Type /XObject /Subtype /Form /BBox [0 0 20 20] /Length 0 >>\nstream\n\nendstream");

        /// <summary>
        /// The count and the lookup use the same name, so GetField(0, name) returns the single
        /// match the assert insists on. A name made of whole leading parts also matches, which is
        /// why "addr" finds "addr.city".
        /// </summary>
        static FormField Field(PdfDocument doc, string name)
        {
            var form = new InterForm(doc);
            Assert.Equal(1, form.GetFieldCount(name));
            return form.GetField(0, name);
        }

        /// <summary>
        /// Text, check-box and combo values set in memory, a Reset to a default, and the nested
        /// field's two widgets are checked, then the values are read again from the saved file.
        /// </summary>
        [Fact]
        public void FieldsReadByNameSetResetSavedAndReopened()
        {
            PdfDocument doc = TestPdf.Open(WriteFormPdf());
            Assert.True(doc.HasForm());
            // A null name counts every field: name, agree, color and addr.city, the last once even
            // though it has two widgets.
            Assert.Equal(4, new InterForm(doc).GetFieldCount(null));

            FormField name = Field(doc, "name");
            Assert.Equal(FormFieldType.e_TypeTextField, name.GetType());
            Assert.Equal("Ann", name.GetValue());
            name.SetValue("Bob");

            FormField agree = Field(doc, "agree");
            Assert.Equal(FormFieldType.e_TypeCheckBox, agree.GetType());
            Assert.Equal("Off", agree.GetValue());
            agree.SetValue("Yes");

            FormField color = Field(doc, "color");
            Assert.Equal(FormFieldType.e_TypeComboBox, color.GetType());
            Assert.Equal("Red", color.GetValue());
            // Reset returns true and puts the combo box back on its /DV, so "Red" becomes "Green".
            Assert.True(color.Reset());
            Assert.Equal("Green", color.GetValue());

            FormField city = Field(doc, "addr");
            Assert.Equal("addr.city", city.GetName());
            // Both widgets of "addr.city" are counted, in all and on page 0. Control index 1 is
            // the second widget, and index 2, one past the end, throws.
            Assert.Equal(2, city.GetControlCount());
            Assert.Equal(2, city.GetControlCount(doc.GetPage(0)));
            Assert.Equal("addr.city", city.GetControl(doc.GetPage(0), 1).GetField().GetName());
            Assert.Throws<ArgumentOutOfRangeException>(() => city.GetControl(doc.GetPage(0), 2));
            city.SetValue("Paris");

            // The reopened copy is searched by name again, so these values come from the file, not
            // from objects held in memory.
            string saved = Path.GetTempFileName();
            Assert.True(doc.SaveAs(saved, 0));
            PdfDocument reopened = TestPdf.Open(saved);
            Assert.Equal("Bob", Field(reopened, "name").GetValue());
            // "agree" reads "Yes" because SetValue accepted a state that the widget's /AP /N
            // dictionary contains.
            Assert.Equal("Yes", Field(reopened, "agree").GetValue());
            Assert.Equal("Green", Field(reopened, "color").GetValue());
            Assert.Equal("Paris", Field(reopened, "addr.city").GetValue());
        }

        /// <summary>
        /// The page's five annotations are walked in /Annots order. Each is a widget, and Widget2
        /// leads from it to its terminal field, so the two city widgets both report "addr.city".
        /// </summary>
        [Fact]
        public void PageWidgetsLeadToTheirFields()
        {
            PdfDocument doc = TestPdf.Open(WriteFormPdf());
            PdfPage page = doc.GetPage(0);
            var names = new System.Collections.Generic.List<string>();
            for (int i = 0; i < page.GetAnnotCount(); i++) {
                Annot2 annot = page.GetAnnot(i);
                Assert.Equal(AnnotSubtype.e_Widget, annot.GetType());
                names.Add(new Widget2(annot).GetField().GetName());
            }
            Assert.Equal(new[] { "name", "agree", "color", "addr.city", "addr.city" }, names);

            // Annotations 3 and 4 are the two city widgets. A value set through the field of one
            // is read through the other, because both belong to the same field.
            Widget2 widget = new Widget2(page.GetAnnot(3));
            widget.GetField().SetValue("Rome");
            Assert.Equal("Rome", new Widget2(page.GetAnnot(4)).GetField().GetValue());
        }

        /// <summary>
        /// Each refused value raises ArgumentException and leaves the old value: "Maybe" is not an
        /// appearance state of the check box, "Blue" is not among the combo box's options, and
        /// "Bartholomew" has 11 characters against MaxLen 8.
        /// </summary>
        [Fact]
        public void SetValueRefusesValuesTheFieldCannotHold()
        {
            PdfDocument doc = TestPdf.Open(WriteFormPdf());
            FormField agree = Field(doc, "agree");
            Assert.Throws<ArgumentException>(() => agree.SetValue("Maybe"));
            FormField color = Field(doc, "color");
            Assert.Throws<ArgumentException>(() => color.SetValue("Blue"));
            FormField name = Field(doc, "name");
            Assert.Throws<ArgumentException>(() => name.SetValue("Bartholomew"));
            Assert.Equal("Off", agree.GetValue());
            Assert.Equal("Red", color.GetValue());
            Assert.Equal("Ann", name.GetValue());
        }

        /// <summary>
        /// Reset takes a field to its /DV when it has one, so "name" becomes "nobody". With no /DV
        /// the check box goes to "Off" and the text field to the empty string. Each Reset returns
        /// true.
        /// </summary>
        [Fact]
        public void ResetGoesToTheDefaultOrToNoValue()
        {
            PdfDocument doc = TestPdf.Open(WriteFormPdf());
            FormField name = Field(doc, "name");
            name.SetValue("Bob");
            Assert.True(name.Reset());
            Assert.Equal("nobody", name.GetValue());
            FormField agree = Field(doc, "agree");
            agree.SetValue("Yes");
            Assert.True(agree.Reset());
            Assert.Equal("Off", agree.GetValue());
            FormField city = Field(doc, "addr.city");
            city.SetValue("Paris");
            Assert.True(city.Reset());
            Assert.Equal("", city.GetValue());
        }

        /// <summary>
        /// A name matches only whole parts, so "add" and "addr.cit" find nothing. The index given
        /// to GetField must be below the match count: 4 is past the four fields, and 1 is past the
        /// single "name".
        /// </summary>
        [Fact]
        public void FieldsAreFoundByFullNameOnlyAndByIndexInRange()
        {
            PdfDocument doc = TestPdf.Open(WriteFormPdf());
            var form = new InterForm(doc);
            Assert.Equal(0, form.GetFieldCount("add"));
            Assert.Equal(0, form.GetFieldCount("addr.cit"));
            Assert.Throws<ArgumentOutOfRangeException>(() => form.GetField(4, null));
            Assert.Throws<ArgumentOutOfRangeException>(() => form.GetField(1, "name"));
        }

        /// <summary>
        /// A new one-page document has no form, and asking an InterForm for its field count does
        /// not create one, so HasForm stays false. A PdfDocument made from a path but never loaded
        /// makes InterForm throw InvalidOperationException.
        /// </summary>
        [Fact]
        public void DocumentWithoutFieldsHasNoFormAndAnUnloadedOneNone()
        {
            var doc = new PdfDocument();
            doc.InsertPage(0, 100, 100);
            Assert.False(doc.HasForm());
            Assert.Equal(0, new InterForm(doc).GetFieldCount(null));
            Assert.False(doc.HasForm());

            var unloaded = new PdfDocument(WriteFormPdf());
            Assert.Throws<InvalidOperationException>(() => new InterForm(unloaded));
        }
    

        /// <summary>
        /// Field entries, option edits and a check box's export value are set in memory and checked
        /// after save and reopen. The same field values also travel out and back through an XML
        /// file and an FDF file.
        /// </summary>
        [Fact]
        public void FieldEntriesControlsAndExchangedDataAreReadBackAfterSaveAndReopen()
        {
            PdfDocument doc = TestPdf.Open(WriteFormPdf());
            // A FormField can also be built straight from a field dictionary; object 4 is the
            // "name" field.
            var name = new FormField(doc, doc.GetIndirectObject(4).GetDict());
            name.SetDefaultValue("someone");
            name.SetMaxLength(12);
            name.SetAlignment(evviria.common.Alignment.e_AlignmentCenter);
            // Value 2 is bit 2 of the field flags, which the PDF standard names Required; the
            // reopened field reports exactly 2.
            name.SetFlags(name.GetFlags() | 2);
            FormField color = Field(doc, "color");
            // Removing option 0 drops "Red", which is also the current value. After reopening, the
            // value reads as empty while the default "Green" stays.
            OptionArray options = color.GetOptions();
            Assert.Equal(2u, options.GetSize());
            options.RemoveAt(0);
            color.SetOptions(options);
            // Control 0 is the check box's only widget. Giving it the export value "Accepted" and
            // checking it makes the reopened field's value "Accepted".
            Control2 yes = Field(doc, "agree").GetControl(0);
            yes.SetExportValue("Accepted");
            yes.SetChecked(true);
            // Annotation 1 on the page is the same check-box widget, reached here from the page
            // instead of from the field.
            Assert.Equal("agree", new Widget2(doc.GetPage(0).GetAnnot(1)).GetControl().GetField().GetName());

            name.SetValue("Bob");
            var form = new InterForm(doc);
            string xml = Path.GetTempFileName(), fdfPath = Path.GetTempFileName();
            // The XML is written while the name is "Bob". Setting "Zed" afterwards and importing
            // the XML puts "Bob" back.
            Assert.True(form.ExportToXML(xml));
            var fdf = new FdfDocument(evviria.fdf.Type.e_FDF, 0, 0, 0, 0, 0);
            // ExportToFDF gets 1 here, as ImportFromFDF does below for the form values; the
            // annotation test passes 2. The FDF also records "form.pdf" as its PDF path, which is
            // read back from the saved file.
            Assert.True(doc.ExportToFDF(fdf, 1, null));
            Assert.True(fdf.SetPDFPath("form.pdf"));
            Assert.True(fdf.SaveAs(fdfPath));
            // A saved FDF starts with the FDF header line.
            Assert.StartsWith("%FDF-1.2", File.ReadAllText(fdfPath));
            name.SetValue("Zed");
            Assert.True(form.ImportFromXML(xml));
            Assert.Equal("Bob", name.GetValue());
            string saved = Path.GetTempFileName();
            Assert.True(doc.SaveAs(saved, 0));

            PdfDocument reopened = TestPdf.Open(saved);
            FormField readName = Field(reopened, "name");
            Assert.Equal("someone", readName.GetDefaultValue());
            Assert.Equal(12, readName.GetMaxLength());
            Assert.Equal(evviria.common.Alignment.e_AlignmentCenter, readName.GetAlignment());
            Assert.Equal(2, readName.GetFlags());
            FormField readColor = Field(reopened, "color");
            Assert.Equal(1u, readColor.GetOptions().GetSize());
            Assert.Equal("", readColor.GetValue());
            Assert.Equal("Green", readColor.GetDefaultValue());
            Control2 accepted = Field(reopened, "agree").GetControl(0);
            Assert.Equal("Accepted", accepted.GetExportValue());
            Assert.True(accepted.IsChecked());
            Assert.Equal("Accepted", Field(reopened, "agree").GetValue());

            // A fresh, unedited copy of the form takes both values from the FDF file.
            PdfDocument blank = TestPdf.Open(WriteFormPdf());
            var readFdf = new FdfDocument(fdfPath, 0);
            Assert.Equal("form.pdf", readFdf.GetPDFPath());
            Assert.True(blank.ImportFromFDF(readFdf, 1, null));
            Assert.Equal("Bob", Field(blank, "name").GetValue());
            Assert.Equal("Accepted", Field(blank, "agree").GetValue());
        }

        /// <summary>
        /// A square annotation on page 1 is exported to FDF, saved, read back and imported into
        /// another two-page document. Range2(0) brings nothing onto page 1, while a null range puts
        /// the square there. Opening a PDF file as FDF throws ApplicationException.
        /// </summary>
        [Fact]
        public void AnnotationsGoThroughFdfToTheirPages()
        {
            PdfDocument doc = TestPdf.NewDocument(2);
            doc.GetPage(1).AddAnnot(AnnotSubtype.e_Square, new Rect(10, 10, 50, 50));
            var fdf = new FdfDocument(evviria.fdf.Type.e_FDF, 0, 0, 0, 0, 0);
            Assert.True(doc.ExportAnnotToFDF(doc.GetPage(1).GetAnnot(0), fdf));
            string path = Path.GetTempFileName();
            Assert.True(fdf.SaveAs(path));
            var fromFile = new FdfDocument(path, 0);

            PdfDocument other = TestPdf.NewDocument(2);
            Assert.True(other.ImportFromFDF(fromFile, 2, new evviria.common.Range2(0)));
            Assert.Equal(0, other.GetPage(1).GetAnnotCount());
            Assert.True(other.ImportFromFDF(fromFile, 2, null));
            Assert.Equal(AnnotSubtype.e_Square, other.GetPage(1).GetAnnot(0).GetType());
            Assert.Throws<ApplicationException>(() => new FdfDocument(WriteFormPdf(), 0));
        }

        /// <summary>
        /// Host callback that logs each notification as a string in Calls, in order, so tests can
        /// compare whole sequences. Focus entries carry the field name and its value at that
        /// moment, and Refresh logs only the rectangle's top edge.
        /// </summary>
        sealed class Assist : IFillerAssistCallback
        {
            public readonly System.Collections.Generic.List<string> Calls = new System.Collections.Generic.List<string>();
            /// <summary>
            /// Holds the timer the filler registers, so a test can fire ticks itself with OnTimer.
            /// </summary>
            public ITimerCallback Timer;
            public void FocusGotOnControl(Control2 control, string value) => Calls.Add("got " + control.GetField().GetName() + "=" + value);
            public void FocusLostFromControl(Control2 control, string value) => Calls.Add("lost " + control.GetField().GetName() + "=" + value);
            public int GetVersion() => 1;
            public bool KillTimer(int timer_id) { Calls.Add("kill " + timer_id); return true; }
            public void Refresh(PdfPage page, Rect rect) => Calls.Add("refresh " + rect.top);
            public bool Release() => true;
            /// <summary>
            /// Stores the timer, always answers with id 7 and logs the requested interval; the
            /// later "kill 7" entries refer to that id.
            /// </summary>
            public bool SetTimerCallback(int elapse, ITimerCallback timer, out int out_timer_id)
            {
                (Timer, out_timer_id) = (timer, 7);
                Calls.Add("timer " + elapse);
                return true;
            }
        }

        /// <summary>
        /// Point (20, 20) lies in the "name" widget [10 10 100 30], so the click focuses it, starts
        /// a 500 ms caret timer and refreshes a rectangle whose top is 30. The tick, 'y', backspace
        /// (8) and 'x' each refresh once, leaving "Annx", and '\r' is not handled. Clicking (20,
        /// 50) in the check box [10 40 30 60] ends the text field's focus and kills its timer. It
        /// then focuses "agree" and refreshes on both button down and button up, which toggles the
        /// box to "Yes".
        /// </summary>
        [Fact]
        public void FillerTypesIntoFieldsThroughTheHostsAssistCallback()
        {
            PdfDocument doc = TestPdf.Open(WriteFormPdf());
            PdfPage page = doc.GetPage(0);
            var assist = new Assist();
            var filler = new FormFiller(new InterForm(doc), assist);
            Assert.True(filler.OnLButtonDown(page, new PointF2(20, 20), 0));
            Assert.Equal(new[] { "got name=Ann", "timer 500", "refresh 30" }, assist.Calls);
            assist.Calls.Clear();
            assist.Timer.OnTimer(7);
            Assert.True(filler.OnChar('y', 0));
            Assert.True(filler.OnKeyDown(8, 0));
            Assert.True(filler.OnChar('x', 0));
            Assert.False(filler.OnChar('\r', 0));
            Assert.Equal(new[] { "refresh 30", "refresh 30", "refresh 30", "refresh 30" }, assist.Calls);
            assist.Calls.Clear();
            Assert.True(filler.OnLButtonDown(page, new PointF2(20, 50), 0));
            Assert.True(filler.OnLButtonUp(page, new PointF2(20, 50), 0));
            Assert.Equal(new[] { "lost name=Annx", "kill 7", "refresh 30", "got agree=Off", "refresh 60", "refresh 60" }, assist.Calls);
            // Nothing lies at (250, 250), so that click is not handled, and KillFocus then reports
            // false.
            Assert.False(filler.OnLButtonDown(page, new PointF2(250, 250), 0));
            Assert.False(filler.KillFocus());
            Assert.True(filler.OnLButtonDown(page, new PointF2(20, 20), 0));    // the text field's caret timer runs again
            assist.Calls.Clear();
            filler.Dispose();                                                   // a filler destroyed kills its timer
            Assert.Equal(new[] { "kill 7" }, assist.Calls);
            assist.Timer.OnTimer(7);                                            // and a late tick reaches nothing

            // Both the typed text and the toggled check box are in the saved file.
            string saved = Path.GetTempFileName();
            Assert.True(doc.SaveAs(saved, 0));
            PdfDocument reopened = TestPdf.Open(saved);
            Assert.Equal("Annx", Field(reopened, "name").GetValue());
            Assert.Equal("Yes", Field(reopened, "agree").GetValue());
        }

        /// <summary>
        /// "sizes" is a list box with the multi-select flag (/Ff 2097152, bit 22); its /V array
        /// reads back as the values joined by "\n". "M\nXL" is refused because XL is not an option.
        /// "orphan" is a widget missing from /Fields, so it is counted only after FixPageFields(0)
        /// adds page 0's unlisted widgets. Calls meant for another kind of field throw
        /// ApplicationException, and a page dictionary is not accepted as a field.
        /// </summary>
        [Fact]
        public void MultiSelectListsOrphanWidgetsAndWrongKindsOfField()
        {
            PdfDocument doc = TestPdf.Open(HandWrittenPdf.Write(Path.GetTempPath(),
                "<< /Type /Catalog /Pages 2 0 R /AcroForm << /Fields [4 0 R] >> >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 300 300] /Annots [4 0 R 5 0 R] >>",
                "<< /FT /Ch /Ff 2097152 /T (sizes) /Opt [(S) (M) (L)] /V [(S) (L)] /Type /Annot /Subtype /Widget /Rect [10 10 100 60] /P 3 0 R >>",
                "<< /FT /Tx /T (orphan) /Type /Annot /Subtype /Widget /Rect [10 70 100 90] /P 3 0 R >>"));
            var form = new InterForm(doc);
            FormField sizes = form.GetField(0, "sizes");
            Assert.Equal("S\nL", sizes.GetValue());
            Assert.Throws<ArgumentException>(() => sizes.SetValue("M\nXL"));
            Assert.Equal(1, form.GetFieldCount(null));
            form.FixPageFields(0);
            Assert.Equal(2, form.GetFieldCount(null));
            FormField orphan = form.GetField(0, "orphan");
            Assert.Throws<ApplicationException>(() => orphan.SetOptions(sizes.GetOptions()));
            Assert.Throws<ApplicationException>(() => sizes.SetMaxLength(3));
            Assert.Throws<ApplicationException>(() => orphan.GetControl(0).SetChecked(true));
            Assert.Throws<ArgumentException>(() => new FormField(doc, doc.GetIndirectObject(3).GetDict()));
            // "sizes" has no /DV, so resetting the whole form leaves it with no selection.
            Assert.True(form.Reset());
            Assert.Equal("", sizes.GetValue());
            string saved = Path.GetTempFileName();
            sizes.SetValue("M\nL");
            Assert.True(doc.SaveAs(saved, 0));
            Assert.Equal("M\nL", new InterForm(TestPdf.Open(saved)).GetField(0, "sizes").GetValue());
        }

        /// <summary>
        /// Alternate and mapping names, a default appearance, a list's top index and wheel
        /// scrolling are set on the all-kinds form and read back after reopening. A FieldArray2 is
        /// also filled and copied.
        /// </summary>
        [Fact]
        public void FieldNamesAppearanceValueObjectsAndListScrollAreReadBackAfterSaveAndReopen()
        {
            PdfDocument doc = TestPdf.Open(WriteAllKindsPdf());
            var form = new InterForm(doc);
            FormField name = Field(doc, "name"), pets = Field(doc, "animal.pets");
            Assert.Equal(10f, pets.GetDefaultAppearance().text_size);      // the form's
            name.SetAlternateName("Your name");
            name.SetMappingName("full_name");
            name.SetDefaultAppearance(new DefaultAppearance2(6, null, 14f, 0xFF0000));   // size and colour; the font stays
            // Top index 1 puts "Dog" first. The wheel notch below moves it to 2, which is what the
            // reopened field reports.
            pets.SetTopVisibleIndex(1);
            // Only a list box has a top index, so the text field throws, and 3 is past the three
            // options Cat, Dog and Fish.
            Assert.Throws<ApplicationException>(() => name.SetTopVisibleIndex(0));
            Assert.Throws<ArgumentOutOfRangeException>(() => pets.SetTopVisibleIndex(3));
            var filler = new FormFiller(form, new Assist());
            Assert.True(filler.OnMouseWheel(doc.GetPage(0), new PointF2(50, 120), -120, 0));   // a notch down
            // Over the text widget at (50, 20) the wheel is not handled but a mouse move is; off
            // every widget, the move is not handled either.
            Assert.False(filler.OnMouseWheel(doc.GetPage(0), new PointF2(50, 20), -120, 0));
            Assert.True(filler.OnMouseMove(doc.GetPage(0), new PointF2(50, 20), 0));
            Assert.False(filler.OnMouseMove(doc.GetPage(0), new PointF2(250, 250), 0));
            var fields = new FieldArray2();
            fields.Add(pets);
            // InsertAt(0) puts "name" before "pets", and index 3 is past the two elements.
            fields.InsertAt(0, name);
            Assert.Throws<ArgumentOutOfRangeException>(() => fields.InsertAt(3, name));
            // A FieldArray2 built from another keeps its order, so "pets" is still at index 1.
            Assert.Equal("animal.pets", new FieldArray2(fields).GetAt(1).GetName());
            string saved = Path.GetTempFileName();
            Assert.True(doc.SaveAs(saved, 0));

            PdfDocument reopened = TestPdf.Open(saved);
            FormField readName = Field(reopened, "name"), readPets = Field(reopened, "animal.pets");
            // The alternate name is stored in the field's /TU entry, which is read directly below.
            Assert.Equal(("Your name", "full_name"), (readName.GetAlternateName(), readName.GetMappingName()));
            Assert.Equal("Your name", readName.GetDict().GetElement("TU").GetWideString());
            DefaultAppearance2 da = readName.GetDefaultAppearance();
            // The flags come back as 7, the 6 that was set plus 1, with size 14 and colour
            // 0xFF0000 as written.
            Assert.Equal((7, 14f, 0xFF0000), (da.flags, da.text_size, da.text_color));
            Assert.Equal(2, readPets.GetTopVisibleIndex());
            // "pets" has /V but no /DV, so the value object is the string "Dog" and the default
            // value object is null. Its /FT is found on its parent "animal".
            Assert.Equal("Dog", readPets.GetValueObj().GetWideString());
            Assert.Null(readPets.GetDefaultValueObj());
            Assert.Equal("Ch", readPets.GetInheritedAttribute("FT").GetName());
        }

        /// <summary>
        /// Highlighting draws every widget in the colour set, green here. Point (50, 20) in the
        /// focused "name" widget shows it, and empty page at (200, 250) stays white. Once
        /// highlighting is off, the second city widget [10 130 100 150] at (50, 135) is white as
        /// well.
        /// </summary>
        [Fact]
        public void FillerDrawsItsHighlightAndFocusFrameIntoTheRenderersBitmap()
        {
            PdfDocument doc = TestPdf.Open(WriteFormPdf());
            PdfPage page = doc.GetPage(0);
            var assist = new Assist();
            var filler = new FormFiller(new FormFiller(new InterForm(doc), assist));   // a copy works the same filler
            filler.SetHighlightColor(0xFF00FF00);
            filler.HighlightFormFields(true);
            Assert.Equal(5, assist.Calls.Count);                                          // each widget is drawn again
            Assert.True(filler.OnLButtonDown(page, new PointF2(20, 20), 0));
            // fill draws the filler's layer with whatever renderer and matrix PixelAt passes in,
            // so each pixel read includes the highlight and focus frame.
            Action<evviria.common.Renderer2, Matrix2D2> fill = (renderer, matrix) => filler.Render(page, matrix, renderer);
            Assert.Equal((0, 255, 0), RenderHelpers.PixelAt(page, 50, 20, fill));
            Assert.Equal((0, 0, 0), RenderHelpers.PixelAt(page, 10, 20, fill));          // the focus frame
            Assert.Equal((255, 255, 255), RenderHelpers.PixelAt(page, 200, 250, fill));
            filler.HighlightFormFields(false);
            Assert.Equal((255, 255, 255), RenderHelpers.PixelAt(page, 50, 135, fill));
        }

        /// <summary>
        /// Overrides OnTimer so that a call made through the native side lands in managed code;
        /// Fired keeps the last timer id.
        /// </summary>
        sealed class HostTimer : TimerCallback
        {
            public int Fired;
            public override void OnTimer(int timer) => Fired = timer;
        }

        [Fact]
        public void HostTimerCallbackIsReachedThroughItsDirector()
        {
            var host = new HostTimer();
            // A second wrapper built from host's native pointer, with false as its second
            // argument, still dispatches OnTimer to the override and sets Fired to 9.
            new TimerCallback(TimerCallback.getCPtr(host), false).OnTimer(9);   // as the engine holds it
            Assert.Equal(9, host.Fired);
            new TimerCallback().OnTimer(9);                                      // no override: nothing to reach
        }

        /// <summary>
        /// Importing XML restores what was exported: "Ann" and the radio's "L". An XML whose
        /// "agree" value "Maybe" is refused throws ArgumentException. "name" stays "Ann" even
        /// though "Bob" came first in the file, so no value from a refused file is applied.
        /// </summary>
        [Fact]
        public void FormImportsWhatItExportedOrNothingWhenAValueIsRefused()
        {
            PdfDocument doc = TestPdf.Open(WriteAllKindsPdf());
            var form = new InterForm(doc);
            string xml = Path.GetTempFileName();
            Assert.True(form.ExportToXML(xml));
            FormField name = Field(doc, "name");
            name.SetValue("Zed");
            Field(doc, "size").SetValue("S");
            Assert.True(form.ImportFromXML(xml));
            Assert.Equal(("Ann", "L"), (name.GetValue(), Field(doc, "size").GetValue()));
            File.WriteAllText(xml, "<fields><field name=\"name\">Bob</field><field name=\"agree\">Maybe</field></fields>");
            Assert.Throws<ArgumentException>(() => form.ImportFromXML(xml));
            Assert.Equal("Ann", name.GetValue());
        }
    }
}
