/*
 * On first load only, fills the settings page's labels from one SD_Lib instance: IP and
 * service-port security level lists, the computer's security level, common agent settings, a level
 * list read from a text file in the bin folder, and a license code. When the query string shows a
 * move from eventlog.aspx to settings.aspx, the two list labels are then re-rendered with a
 * level-styled span. Any exception in this sequence sends the user to Error.aspx, and postbacks
 * skip it entirely.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using _250.Ixvedor.Services.Lib;
using System.IO;

namespace ASP
{
    public partial class AgentInteraction_Settings : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                try
                {
                    SD_Lib lib = new SD_Lib();

                    setIpSecSecLabel(lib);
                    setServicePortSecSettings(lib);

                    setComputerSecLevelLabel(lib);

                    // This check has to come after the two list labels are filled, because the
                    // re-rendering reads and replaces their current text.
                    if (Request.QueryString["From"] != null && Request.QueryString["To"] != null &&
                        Request.QueryString["From"] == "eventlog.aspx" && Request.QueryString["To"] == "settings.aspx")
                    {
                        setBackColorAfterEventLogManipulation(lib);
                    }

                    setAgentUpdateLabel(lib);

                    HttpContext context = HttpContext.Current;
                    
                    string folderPath = context.Server.MapPath("~/bin/");
                    setUpdateList(folderPath, lib);
                        
                    setLicenceLabel(lib);
                      
                }
                catch (Exception ex)
                {
                    // Also catches the two exceptions thrown during re-rendering, so malformed
                    // label text ends in a redirect rather than a partial page.
                    Response.Redirect("Error.aspx");
                }
            }
        }

        void setIpSecSecLabel(SD_Lib lib)
        {
            Label_ISSL.Text = lib.getIpSecrecySecurityLevelList();
        }

        void setServicePortSecSettings(SD_Lib lib)
        {
            Label_SPSL.Text = lib.getServicePortSecrecySecurityLevelList();
        }

        void setComputerSecLevelLabel(SD_Lib lib)
        {
            Label_CSL.Text = lib.getCurrentComputerSecurityLevel();
        }

        void setBackColorAfterEventLogManipulation(SD_Lib lib)
        {
            List<Label> list_label = new List<Label>();
            list_label.Add(Label_ISSL);
            list_label.Add(Label_SPSL);

            foreach (Label label in list_label)
            {
                // Only labels the library classifies as Red are rewritten; the others keep the
                // plain text set earlier.
                if (lib.setBackColorAfterEventLogManipulation(label.Text) == SD_Lib.enBackColorAfterEventLogManipulation.Red)
                {
                    ArrayList array = lib.trimingLabelText(label.Text);

                    // The trimmed text must split into exactly four parts: a serial index, a name,
                    // a number where -1 means none, and trailing text.
                    if (array.Count != 4)
                    {
                        throw new Exception("Wrong Agent Setting Label Text!");
                    }

                    // The sentinel results are rejected here so they are never passed to
                    // getSecLevelFromSerialNo.
                    if (SD_Lib.getBackColorSerialNo((int)array[0]) == SD_Lib.QUERY_IDX_HIGH_THAN_COUNT ||
                        SD_Lib.getBackColorSerialNo((int)array[0]) == SD_Lib.QUERY_IDX_LESS_THAN_ZERO)
                    {
                        throw new Exception("Back Color Serial No is Wrong!" + (int)array[0]);
                    }

                    int no = SD_Lib.getBackColorSerialNo((int)array[0]);
                    int level = SD_Lib.getSecLevelFromSerialNo(no);

                    // For level 2, name "A", number 5 and trailing "B", the result is <span
                    // class="level-2">A(5)</span>.B; with number -1 the "(5)" is left out.
                    string txt = "<span class=\"level-" + level + "\">" + (string)array[1];

                    if ((int)array[2] != -1)
                    {
                        txt += "(" + (int)array[2] + ")";
                    }

                    txt += "</span>." + (string)array[3];

                    label.Text = txt;
                }
                else
                {
                    // Do Nothing.
                }
            }
        }

        void setUpdateList(string folderPath, SD_Lib lib)
        {
            FileInfo fileinfo_nl = new FileInfo(folderPath + "a_common_levellist.txt");
            

            if (File.Exists(fileinfo_nl.FullName))
            {
                Label_LL.Text = File.ReadAllText(fileinfo_nl.FullName);
            }
            else
            {
                // The literal text "null" is shown when the level list file is absent.
                Label_LL.Text = "null";
            }


        }

        void setAgentUpdateLabel(SD_Lib lib)
        {
            Label_AWS.Text = lib.getCommonAgentSettings();
        }

        void setLicenceLabel(SD_Lib lib)
        {
            Label_License.Text = lib.getLicenseCode();
        }
        
    }
}
