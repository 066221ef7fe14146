/*
 * Holds two mutually exclusive chart editing choices. Turning either flag on clears the other, but
 * turning one off leaves the other as it was, so both can end up false. ShowDesigner starts as
 * true.
 */
using System;

namespace DevExpress.XtraReports.Configuration {
    public class ChartDesignOptions {
        #pragma warning disable 0618
        bool showWizard;
        /// <summary>
        /// True while either flag is set, and false only after both have been switched off.
        /// </summary>
        public bool ShowAnyEditor { get { return ShowWizard || ShowDesigner; } }

        [Obsolete("This property is now obsolete. Use the ShowDesigner property instead.")]  
        public bool ShowWizard {
            get { return showWizard; }
            set {
                showWizard = value;
                if(showWizard) showDesigner = false;
            }
        }
        #pragma warning restore 0618

        bool showDesigner = true;
        public bool ShowDesigner {
            get { return showDesigner; }
            set {
                showDesigner = value;
                if(showDesigner) showWizard = false;
            }
        }
        
    }
}
