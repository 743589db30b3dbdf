/*
 * Hands out one shared instance of each form and file dialog, creating it on first access and
 * returning the same object afterwards. The null check is the only condition for creating one, and
 * the instances live in static fields for the rest of the process. So state set during one use,
 * such as a dialog's file name or a form's control values, is still there the next time.
 * HostsActions updates the mode menu through HostsConfig, so that update reaches whichever
 * HostsConfigForm this class created.
 */
using System.Windows.Forms;
using HostsConfig.Forms;

namespace HostsConfig.FormsFactory
{
    class FormsFactory
    {
        private static PlansForm plans;

        public static PlansForm Plans
        {
            get {
                if (null == plans) {
                    plans = new PlansForm();
                }
                return plans;
            }
        }

        private static HostsConfigForm hostsConfig;

        public static HostsConfigForm HostsConfig
        {
            get {
                if (null == hostsConfig) {
                    hostsConfig = new HostsConfigForm();
                }

                return hostsConfig;
            }
        }


        private static SaveFileDialog saveFileDialog;

        public static SaveFileDialog SaveFileDialog
        {
            get {
                if (null == saveFileDialog) {
                    saveFileDialog = new SaveFileDialog();
                }
                return saveFileDialog;
            }
        }

        private static OpenFileDialog openFileDialog;

        public static OpenFileDialog OpenFileDialog
        {
            get {
                if (null == openFileDialog) {
                    openFileDialog = new OpenFileDialog();
                }

                return openFileDialog;
            }
        }

        private static IPChangeForm ipChange;

        public static IPChangeForm IPChange
        {
            get {
                if (null == ipChange) {
                    ipChange = new IPChangeForm();
                }

                return FormsFactory.ipChange;
            
            }
        }


        private static AboutForm about;

        public static AboutForm About
        {
            get {
                if (null == about) {
                    about = new AboutForm();
                }

                return about;
            }
        }
    }
}
