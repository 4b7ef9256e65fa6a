/*
 * Drives CA the way the host would, against small PDFs written by hand to temporary files. Pdf
 * builds a minimal one-page file with a correct cross-reference table, Sealed adds signature
 * fields to it, and Host makes a CA and runs Init first, as Program does, before the tests load,
 * count or save.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AxiWebPDFEditorLib;
using DORSATIX;
using Xunit;

public class CATests
{
    // Writes a one-page PDF whose catalog holds the given extra entries; objs are objects 4, 5, ...
    static string Pdf(string catalogExtra, params string[] objs)
    {
        // Objects 1 to 3 are the catalog, the page tree and its single page, so the first extra
        // object is number 4 and references in catalogExtra must follow the order of objs.
        var all = new[] { "<< /Type /Catalog /Pages 2 0 R " + catalogExtra + " >>",
            "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
            "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 200 200] >>" }.Concat(objs).ToArray();
        var pdf = new StringBuilder("%PDF-1.4\n");
        // Entry 0 is the head of the free list, and every entry is exactly 20 bytes, which the
        // xref format requires.
        var xref = new StringBuilder("0000000000 65535 f \n");
        for (int i = 0; i < all.Length; i++)
        {
            // The offset is taken before the object is appended, so it points at "N 0 obj".
            // Because the file is written as ASCII, character counts equal byte counts; the first
            // object starts at 9, the length of "%PDF-1.4\n".
            xref.AppendFormat("{0:D10} 00000 n \n", pdf.Length);
            pdf.AppendFormat("{0} 0 obj\n{1}\nendobj\n", i + 1, all[i]);
        }
        // pdf.Length is read when the arguments are evaluated, before this append, so startxref
        // gives the offset of "xref". Size counts object 0 as well, so Sealed's seven objects give
        // 8.
        pdf.AppendFormat("xref\n0 {0}\n{1}trailer\n<< /Size {0} /Root 1 0 R >>\nstartxref\n{2}\n%%EOF\n",
            all.Length + 1, xref, pdf.Length);
        string path = Path.GetTempFileName();
        File.WriteAllText(path, pdf.ToString(), Encoding.ASCII);
        return path;
    }

    // Two signed signature fields and one unsigned.
    static string Sealed()
    {
        // Fields a and b have a /V pointing at signature object 7 and c has none, so a correct
        // count is 2.
        return Pdf("/AcroForm << /Fields [4 0 R 5 0 R 6 0 R] /SigFlags 3 >>",
            "<< /FT /Sig /T (a) /V 7 0 R >>", "<< /FT /Sig /T (b) /V 7 0 R >>", "<< /FT /Sig /T (c) >>",
            "<< /Type /Sig /Filter /Adobe.PPKLite /Contents <00> >>");
    }

    static CA Host()
    {
        var ca = new CA();
        ca.Init();
        return ca;
    }

    [Fact]
    public void Icon_IsTheEmbeddedBitmap()
    {
        Assert.Equal(16, new CA().Icon.Width);
    }

    [Fact]
    public void Init_AgainKeepsThePanel_WithTheEditorFillingIt_ChromeHidden()
    {
        CA ca = Host();
        Panel panel = ca.Panel;
        ca.Init();
        Assert.Same(panel, ca.Panel);
        // Assert.Single also proves that the second Init did not add another editor.
        var editor = Assert.IsType<AxiWebPDFEditor>(Assert.Single(panel.Controls.Cast<Control>()));
        Assert.Equal(DockStyle.Fill, editor.Dock);
        Assert.False(editor.TitleBarVisible || editor.SaveAsButtonVisible || editor.OpenButtonVisible
            || editor.SaveButtonVisible || editor.CloseButtonVisible || editor.FullScreenButtonVisible
            || editor.SidebarVisible);
    }

    [Fact]
    public void LoadDoc_AnswersFalseForAMissingFileOrANonPdf()
    {
        string text = Path.GetTempFileName();
        File.WriteAllText(text, "not a pdf");
        Assert.False(Host().LoadDoc(text + ".missing"));
        Assert.False(Host().LoadDoc(text));
    }

    [Fact]
    public void GetSealCount_CountsSignedSignatureFieldsOnly()
    {
        CA ca = Host();
        Assert.True(ca.LoadDoc(Sealed()));
        Assert.Equal(2, ca.GetSealCount());
        // Reloading on the same CA must replace the sealed document, and a file without an
        // AcroForm gives 0.
        Assert.True(ca.LoadDoc(Pdf("")));
        Assert.Equal(0, ca.GetSealCount());
    }

    [Fact]
    public void Save_WritesTheLoadedDocument_AndFailsWithNone()
    {
        string copy = Path.GetTempFileName() + ".pdf";
        Assert.False(Host().Save(copy));
        CA ca = Host();
        ca.LoadDoc(Sealed());
        Assert.True(ca.Save(copy));
        CA again = Host();
        // A fresh CA reads the copy back, so the saved bytes must still hold both signed fields.
        Assert.True(again.LoadDoc(copy));
        Assert.Equal(2, again.GetSealCount());
    }
}
