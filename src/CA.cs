/*
 * Implements ICA.ICAInterface by wrapping a PDF viewer control that lives on a FrmDORSATIX form.
 * Init creates that form once and hides the control's title bar, buttons, scroll bars, sidebar and
 * tab closing. The host then embeds Panel, opens a file with LoadDoc, reads the seal count and
 * saves with Save, and each of these calls is forwarded to the control. Signature details come
 * back empty, and SupportLO reports that the LO_ members are not supported.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace DORSATIX
{
    public class CA : ICA.ICAInterface
    {
        /// <summary>
        /// Only Init creates this form, and every member that touches the control dereferences it,
        /// so Init must run before Panel, LoadDoc, GetSealCount or Save.
        /// </summary>
        private FrmDORSATIX frm;

        public string Id
        {
            get
            {
                return "DORSATIX";
            }
        }

        public string Name
        {
            get
            {
                return "山东CA签章";
            }
        }

        public string Version
        {
            get
            {
                return "20190115";
            }
        }

        public Image Icon
        {
            get
            {
                // The resource name is the namespace plus the file name, e.g. "DORSATIX.ca.bmp",
                // so renaming the namespace breaks the lookup.
                Type t = MethodBase.GetCurrentMethod().DeclaringType;
                using (System.IO.Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(string.Format("{0}.{1}", t.Namespace, "ca.bmp")))
                using (Image source = Image.FromStream(stream))
                {
                    // A copy owns its pixels, so it stays usable once the stream is closed.
                    return new Bitmap(source);
                }
            }
        }

        /// <summary>
        /// Only PDF files are claimed, which matches the PDF viewer control hosted on the form.
        /// </summary>
        public string Extension
        {
            get
            {
                return ".pdf";
            }
        }

        public void Init()
        {
            // Calling Init again reuses the existing form and only reapplies the settings below.
            if (frm == null)
                frm = new FrmDORSATIX();
            frm.dorsatix.TitleBarVisible = false;
            frm.dorsatix.SaveAsButtonVisible = false;
            frm.dorsatix.OpenButtonVisible = false;
            frm.dorsatix.SaveButtonVisible = false;
            frm.dorsatix.CloseButtonVisible = false;
            frm.dorsatix.FullScreenButtonVisible = false;
            frm.dorsatix.SetScrollBarVisible(false);
            frm.dorsatix.SidebarVisible = false;
            frm.dorsatix.EnableMulDocTabClose(false);
        }

        public Panel Panel
        {
            get
            {
                return frm.panel;
            }
        }

        public bool LoadDoc(string filePath)
        {
            return frm.dorsatix.LoadFromFile(filePath);
        }

        public int GetSealCount()
        {
            // 加载文档后,调用GetSignCount()函数可获得文档里的电子印章的数量,
            return frm.dorsatix.GetSignCount();
        }

        public bool Save(string nFilePath)
        {
            // Writes the current document to nFilePath through SaveAs with fixed extra arguments
            // and passes the control's success flag back.
            return frm.dorsatix.SaveAs(nFilePath, 0, "", "");
        }

        public Dictionary<string, string> GetSignInfo(int index)
        {
            return new Dictionary<string, string>();
        }

        public string GetSignList()
        {
            return string.Empty;
        }


        /// <summary>
        /// Hosts should check this before calling any LO_ member, since each of them throws
        /// NotSupportedException.
        /// </summary>
        public bool SupportLO
        {
            get { return false; }
        }

        public void LO_Init()
        {
            throw new NotSupportedException();
        }

        public string LO_Sign(string data)
        {
            throw new NotSupportedException();
        }

        public string LO_GetCertData()
        {
            throw new NotSupportedException();
        }

        public Dictionary<string, string> LO_GetSignInfo()
        {
            throw new NotSupportedException();
        }
    }
}
