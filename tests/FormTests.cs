using System;
using System.IO;
using ErrorCode = evviria.common.ErrorCode;
using evviria.pdf;
using evviria.pdf.annots;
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
            return HandWrittenPdf.Write(Path.GetTempPath(), objects);
        }

        static FormField Field(PdfDocument doc, string name)
        {
            var form = new InterForm(doc);
            Assert.Equal(1, form.GetFieldCount(name));
            return form.GetField(0, name);
        }

        [Fact]
        public void FieldsReadByNameSetResetSavedAndReopened()
        {
            PdfDocument doc = TestPdf.Open(WriteFormPdf());
            Assert.True(doc.HasForm());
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
            Assert.True(color.Reset());
            Assert.Equal("Green", color.GetValue());

            FormField city = Field(doc, "addr");
            Assert.Equal("addr.city", city.GetName());
            Assert.Equal(2, city.GetControlCount());
            Assert.Equal(2, city.GetControlCount(doc.GetPage(0)));
            city.SetValue("Paris");

            string saved = Path.GetTempFileName();
            Assert.True(doc.SaveAs(saved, 0));
            PdfDocument reopened = TestPdf.Open(saved);
            Assert.Equal("Bob", Field(reopened, "name").GetValue());
            Assert.Equal("Yes", Field(reopened, "agree").GetValue());
            Assert.Equal("Green", Field(reopened, "color").GetValue());
            Assert.Equal("Paris", Field(reopened, "addr.city").GetValue());
        }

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

            Widget2 widget = new Widget2(page.GetAnnot(3));
            widget.GetField().SetValue("Rome");
            Assert.Equal("Rome", new Widget2(page.GetAnnot(4)).GetField().GetValue());
        }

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
    }
}
