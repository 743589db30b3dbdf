/*
 * Reads and rewrites the hosts file at Config.HostsPath, keeping extra state inside it as
 * comments. GetHosts turns each line into a HostsItem and rebuilds the shared PlansActions list
 * from a "#Plans" header. SaveFile writes the list back in a chosen mode, which decides which
 * entries stay active and which are disabled with a "#*" prefix. Each entry line holds IP, DNS, a
 * lock mark and plan indices, separated by tabs, and those indices are positions in the header, so
 * GetHosts can map them back to plans. After a successful write, SaveFile updates the main form's
 * mode menu and returns the mode's description.
 */
using System;
using System.Linq;
using System.Text;
using HostsConfig.Models;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.ComponentModel;
using HostsConfig.Enums;
using HostsConfig.Utils;

namespace HostsConfig
{
    public class HostsActions
    {
        /// <summary>
        /// Returns a new list on each call and fills plan membership into PlansActions as a side
        /// effect; the items added to plans are the same objects returned in the list.
        /// </summary>
        public static BindingList<HostsItem> GetHosts()
        {
            BindingList<HostsItem> list = new BindingList<HostsItem>();
            // Plans are cleared before reading, so a missing file or a file without a header
            // leaves no plans from an earlier read.
            PlansActions.ClearPlans();
            if (File.Exists(Config.HostsPath))
            {
                StreamReader sr = new StreamReader(Config.HostsPath, Encoding.UTF8);
                while (!sr.EndOfStream)
                {
                    string str = sr.ReadLine().Trim();
                    // Lines of two characters or fewer after trimming are skipped, so blank lines
                    // and a lone "#" add nothing.
                    if (str.Length > 2)
                    {
                        // Each line is parsed in its own try, so a line that throws shows a
                        // message box and is left out of the list while reading goes on.
                        try
                        {
                            if (str.Length > 6 && str.Substring(0, 6) == "#Plans")
                            {
                                // Tabs become '|' before the split, so "#Plans\tA\tB" gives
                                // ["#Plans", "A", "B"] and creates plan A at index 0 and plan B at
                                // index 1.
                                string[] planTitle = str.Replace("\t", "|").Split('|');
                                // A later header replaces the plans from an earlier one, so only
                                // the last "#Plans" line counts.
                                PlansActions.ClearPlans();
                                for (int i = 1; i < planTitle.Length; i++)
                                {
                                    Plan p = new Plan();
                                    p.Name = planTitle[i];
                                    PlansActions.AddPlans(p);      
                                }
                            }
                            // Only active lines and lines disabled with "#*" are entries; every
                            // other comment, the header included, is skipped here.
                            if (str.Substring(0, 2) == "#*" || str.Substring(0, 1) != "#")
                            {
                                string strvalue = str;
                                if (str.Substring(0, 2) == "#*")
                                {
                                    strvalue = str.Replace("#*", "");
                                }

                                

                                Regex reg = new Regex("\\s+|\\\\t");
                                string[] hostarry = reg.Replace(strvalue, "&").Split('&');
                                HostsItem h = new HostsItem();
                                h.IP = hostarry[0];
                                // A line with only one field throws here and is reported by the
                                // catch below.
                                h.DNS = hostarry[1];
                                h.isKeep = false;
                                // isKeep comes from the line as read, so a "#*" line loads as
                                // disabled and any line without '#' loads as enabled.
                                if (str.Substring(0, 1) != "#")
                                {
                                    h.isKeep = true;
                                }
                                h.isConst = false;
                                int length = hostarry.Length;
                                if (length > 2)
                                {
                                    // A third field of "*" marks the entry as locked; SaveFile
                                    // writes "?" there for unlocked entries.
                                    if (hostarry[2] == "*")
                                    {
                                        h.isConst = true;
                                    }
                                    // "?" means no plan; otherwise the field lists plan indices
                                    // joined by '|', such as "0|2". Each index must be a number
                                    // and a valid position in the plans from the header; otherwise
                                    // Convert or AddPlansItems throws and the line is dropped.
                                    if (length>3 && hostarry[3] != "?")
                                    {
                                        foreach (string s in hostarry[3].Split('|') )
	                                    {
                                            int i = Convert.ToInt32(s);
                                            PlansActions.AddPlansItems(i, h);	 
	                                    }
                                    }
                                }
                                list.Add(h);
                            }
                        }
                        catch (Exception r)
                        {
                            MessageBox.Show(r.ToString());
                        } 
                    }                   
                }
                sr.Dispose();                        
            }
            else{
    	        // A missing file is only reported and an empty list is returned; SaveFile later
    	        // creates the file at the same path.
    	        MessageBox.Show("Hosts文件不存在，编辑完毕后编辑器会重新创建Hosts文件");
            }
            return list;
        }
        
        public static string SaveFile(BindingList<HostsItem> list,SaveType savetype)
        {

            // Passes an empty plan name, so SaveType.Customize through this overload always
            // returns the failure message.
            return SaveFile(list, savetype, "");
           
        }

        public static string SaveFile(BindingList<HostsItem> list, SaveType savetype,string planName)
        {

            // Customize needs a plan name; this returns before the file is read or written, so the
            // file stays unchanged.
            if (savetype == SaveType.Customize && planName == string.Empty) {
                return "保存失败：方案名称不能为空";
            }

            StringBuilder content = new StringBuilder();
            //先保留注释
            if (File.Exists(Config.HostsPath))
            {
                // Comment lines are copied in order to the top of the new file, except "#*"
                // entries and the "#Plans" header, which are rebuilt below. Active entries and
                // blank lines from the old file are dropped, because the list replaces them.
                StreamReader sr = new StreamReader(Config.HostsPath, Encoding.UTF8);
                while (!sr.EndOfStream)
                {
                    string str = sr.ReadLine();
                    if (str.Length > 1)
                    {
                        if (str.Substring(0, 1) == "#")
                        {
                            if (str.Substring(0, 2) != "#*")
                            {
                                if (str.Length < 6 || str.Substring(0, 6) != "#Plans")
                                {
                                    content.Append(str).Append("\r\n");
                                }
                            }
                        }
                    }
                    // A line that is just "#" is kept too, since the check above needs at least
                    // two characters.
                    if (str.Length == 1)
                    {
                        if (str.Substring(0, 1) == "#")
                        {
                            content.Append(str).Append("\r\n");
                        }
                    }
                }
                sr.Dispose();
            }

            // Written on every save. With plans A and B it reads "#Plans\tA\tB"; with none it is a
            // bare "#Plans", which GetHosts reads as no plans.
            content.Append("#Plans");

            for(int i = 0;i<PlansActions.Plans.Count;i++){
                content.Append("\t").Append(PlansActions.Plans[i].Name);   
            }

            content.Append("\r\n");

            for (int i = 0; i < list.Count; i++)
            {
                #region 筛选数据
                string s = list[i].IP + "\t" + list[i].DNS;
                switch (savetype)
                {
                    // AllEnabled writes every entry active.
                    case SaveType.AllEnabled:
                    content.Append(s);
                    break;

                    case SaveType.AllUnEnabled:
                    // AllUnEnabled keeps only locked entries active and disables the rest.
                    content.Append(list[i].isConst? "": "#*").Append(s);
                   
                    break;

                    case SaveType.TempMode:
                     // TempMode follows each entry's isKeep flag; saving does not change the flags
                     // in memory.
                     content.Append(list[i].isKeep? "": "#*").Append(s);
                    break;
                    case SaveType.Customize:
                    // Customize keeps an entry active if it is locked or if the named plan holds
                    // an item with the same IP and DNS; only the first plan with that name is
                    // searched.
                    bool isCustomize = false;
                    for( int j = 0;j<PlansActions.Plans.Count;j++){
                        if (planName == PlansActions.Plans[j].Name) {
                            for( int ks = 0;ks<PlansActions.Plans[j].Items.Count;ks++){
                                if (PlansActions.Plans[j].Items[ks].IP == list[i].IP
                                    && PlansActions.Plans[j].Items[ks].DNS == list[i].DNS) {
                                        isCustomize = true;
                                }
                            }
                            break;
                        }
                    }

                    content.Append(list[i].isConst || isCustomize? "": "#*").Append(s);
                    break;
                    default:
                   // SavePlan, Initialization and any other value use the same rule as TempMode.
                   content.Append(list[i].isKeep ? "" : "#*").Append(s);
                    break;
                }

                content.Append(list[i].isConst? "\t*\t": "\t?\t");

                string plans=string.Empty;
                // Membership is matched by IP and DNS rather than by object, so an entry equal to
                // items in plans 0 and 2 gets "0|2". The trailing '|' is trimmed, and an empty
                // result becomes "?".
                for (int j = 0; j < PlansActions.Plans.Count; j++)
                {
                    for(int ks = 0;ks<PlansActions.Plans[j].Items.Count;ks++){
                        if (PlansActions.Plans[j].Items[ks].IP == list[i].IP && PlansActions.Plans[j].Items[ks].DNS == list[i].DNS)
                        {
                            plans += j+"|";
                        }
                    }
                }

                plans = plans.TrimEnd('|');
                if (plans == string.Empty)
                {
                    plans = "?";
                }
                content.Append(plans);
                #endregion
                content.Append("\r\n");
            }

            // Stays empty if the try fails, so callers get an empty string after the error message
            // box.
            string resultmsg = string.Empty;

            try
            {
                // The file is overwritten rather than appended to, and created if it does not
                // exist.
                using (StreamWriter sw = new StreamWriter(Config.HostsPath, false, Encoding.UTF8))
                {
                    sw.Write(content);
                }

                // The mode's Description text is found by its enum name; Customize adds the plan
                // name in parentheses.
                resultmsg = Utils.Utils.GetDescriptionByEnumByProperty(savetype.ToString(), typeof(SaveType));
                if (savetype == SaveType.Customize)
                {
                    resultmsg += string.Format("({0})",planName);
                }
                // Only a written file switches the menu to the new mode.
                FormsFactory.FormsFactory.HostsConfig.SetCustomizeModeMenu(savetype,planName);
            }
            catch
            {
                // Any exception in the try lands here, including one from the menu update after
                // the write.
                MessageBox.Show("修改文件失败，请确定该文件存在或不是只读文件；\r\n如继续失败，请关闭杀毒软件再次尝试");
            }
            return resultmsg;
        }


        /// <summary>
        /// Writes raw text as-is, with no plan header added; the returned mode name is empty when
        /// the write fails.
        /// </summary>
        public static string SaveFile(string str, SaveType savetype)
        {
            string resultmsg = string.Empty;
            try
            {
                using (StreamWriter sw = new StreamWriter(Config.HostsPath, false, Encoding.UTF8))
                {
                    sw.Write(str);
                }
                // Runs only after the write succeeds and is called with the mode alone, without a
                // plan name.
                FormsFactory.FormsFactory.HostsConfig.SetCustomizeModeMenu(savetype);
                resultmsg = Utils.Utils.GetDescriptionByEnumByProperty(savetype.ToString(), typeof(SaveType));
            }
            catch
            {
                MessageBox.Show("修改文件失败，请确定该文件存在或不是只读文件；\r\n如继续失败，请关闭杀毒软件再次尝试");
            }

            return resultmsg;
        }

    }
}
