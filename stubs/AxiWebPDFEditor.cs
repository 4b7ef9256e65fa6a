// Stand-in for the ActiveX PDF editor control, which can't be had here. It derives from Control, not
// AxHost (there is no COM), draws nothing but a plain control, and does the PDF work through PdfPig.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UglyToad.PdfPig;
using UglyToad.PdfPig.AcroForms;
using UglyToad.PdfPig.AcroForms.Fields;
using UglyToad.PdfPig.Tokens;

namespace AxiWebPDFEditorLib
{
    public class AxiWebPDFEditor : Control, ISupportInitialize
    {
        private byte[] data;
        private PdfDocument document;
        private bool scrollBarVisible = true;
        private bool mulDocTabClose = true;

        public AxHost.State OcxState { get; set; }
        public bool TitleBarVisible { get; set; } = true;
        public bool SaveAsButtonVisible { get; set; } = true;
        public bool OpenButtonVisible { get; set; } = true;
        public bool SaveButtonVisible { get; set; } = true;
        public bool CloseButtonVisible { get; set; } = true;
        public bool FullScreenButtonVisible { get; set; } = true;
        public bool SidebarVisible { get; set; } = true;

        public void BeginInit() { }
        public void EndInit() { }

        public void SetScrollBarVisible(bool visible) { scrollBarVisible = visible; }
        public void EnableMulDocTabClose(bool enable) { mulDocTabClose = enable; }

        public bool LoadFromFile(string path)
        {
            try
            {
                byte[] bytes = File.ReadAllBytes(path);
                PdfDocument opened = PdfDocument.Open(bytes);
                document?.Dispose();
                data = bytes;
                document = opened;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public int GetSignCount()
        {
            AcroForm form;
            if (document == null || !document.TryGetForm(out form))
                return 0;
            return form.GetFields().OfType<AcroSignatureField>().Count(f => f.Dictionary.ContainsKey(NameToken.V));
        }

        public bool SaveAs(string path, int flags, string user, string password)
        {
            if (data == null)
                return false;
            File.WriteAllBytes(path, data);
            return true;
        }
    }
}
