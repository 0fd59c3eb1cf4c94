/*
 * Backs the wizard page where the user picks a wiping method. Init sets the localized captions and
 * builds the method list with FillDataFromAlgo, which it passes to Algo.FillDataFromStatic. It
 * then fills the drop-down from Algo.algoList and preselects the saved setting through
 * Algo_Converter. Choosing an entry copies its description to the page and makes it
 * Algo.CurrentAlgoritm. The drop-down position, the algoList position and the Shredder.ShredMethod
 * integer value are used interchangeably, so all three orders must match.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SecureDataEraser.Language;

namespace SecureDataEraser.Step.StepAlgorithm
{
    public class Algoritm : UserControl
    {
        public Algoritm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Turns a method name into its Shredder.ShredMethod integer value, ignoring case; for
        /// example, "peter_gutmann" gives the value of ShredMethod.Peter_Gutmann. A numeric string
        /// parses to that number even if no member has it. Any exception, including one from a null
        /// value or an unknown name, yields 0, which selects the first entry in Init.
        /// </summary>
        public static int Algo_Converter(object value)
        {
            try
            {
                int result = (int) Enum.Parse(typeof (Shredder.ShredMethod), value.ToString(), true);
                return result;
            }
            catch
            {
                return 0;
            }
        }

        public void Init()
        {
            // Only these three modes set the heading; any other mode leaves lblTop with its
            // previous text. Each case passes a mode-specific word and a number into the
            // lblAlgoTop format.
            switch (frmMain.mode)
            {
                case frmMain.Mode.Files:
                    lblTop.Text = String.Format(LanguageText.lblAlgoTop, LanguageText.lblAlgoFile, "4");
                    break;
                case frmMain.Mode.Disk:
                    lblTop.Text = String.Format(LanguageText.lblAlgoTop, LanguageText.lblAlgoDisk, "5");
                    break;
                case frmMain.Mode.Space:
                    lblTop.Text = String.Format(LanguageText.lblAlgoTop, LanguageText.lblAlgoFreeSpace, "3");
                    break;
            }
            lblAlgoDes.Text = LanguageText.lblAlgoDes;
            lblBottom.Text = LanguageText.txtlblBottomV1;
            AlgoritmGroupBox.Text = LanguageText.lblAlgoGroup;

            // The list passed here is not read back directly. The drop-down below is filled from
            // Algo.algoList instead.
            Algo.FillDataFromStatic(FillDataFromAlgo());

            // Clearing first keeps repeated Init calls from stacking duplicate entries. It also
            // leaves no selection, so the assignment below always counts as a change.
            AlgoritmManageBox.Items.Clear();
            foreach (var algoritm in Algo.algoList)
            {
                AlgoritmManageBox.Items.Add(String.Format("{0}", algoritm.name));
            }

            // Raises SelectedIndexChanged, which fills the description and sets
            // Algo.CurrentAlgoritm. A converted value beyond the last entry throws instead.
            AlgoritmManageBox.SelectedIndex = Algo_Converter(Settings.Settings.SelectedAlgo);
        }

        private void Algorithm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Indexes Algo.algoList with the drop-down position, relying on Init having added the
        /// items in algoList order.
        /// </summary>
        private void AlgoritmManageBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblDesAlgo.Text = Algo.algoList[AlgoritmManageBox.SelectedIndex].des;
            Algo.CurrentAlgoritm = Algo.algoList[AlgoritmManageBox.SelectedIndex];
        }

        #region Algo

        /// <summary>
        /// Builds the thirteen methods in drop-down order. Each entry has a localized name and
        /// description, its ShredMethod and a pases count.
        /// </summary>
        public List<Algo.XMLv> FillDataFromAlgo()
        {
            var tempList = new List<Algo.XMLv>();
            // pases ranges from 1 in this first entry to 35 in the last one.
            var a = new Algo.XMLv
            {
                name = LanguageText.txtAlgoSimpleName,
                method = Shredder.ShredMethod.Simple,
                des = LanguageText.txtAlgoSimpleDes,
                pases = 1
            };
            tempList.Add(a);

            a = new Algo.XMLv
            {
                name = LanguageText.txtAlgoBritish_HMG_IS5_Base_LineName,
                method = Shredder.ShredMethod.British_HMG_IS5_Base_Line,
                des = LanguageText.txtAlgoBritish_HMG_IS5_Base_LineDes
            };
            tempList.Add(a);
            a.pases = 1;
            a = new Algo.XMLv
            {
                name = LanguageText.txtAlgoRussianName,
                method = Shredder.ShredMethod.Russian_GOST_P50739,
                des = LanguageText.txtAlgoRussianDes,
                pases = 2
            };
            tempList.Add(a);

            a = new Algo.XMLv
            {
                name = LanguageText.txtAlgoUS_Air_Force_5020Name,
                method = Shredder.ShredMethod.US_Air_Force_5020,
                des = LanguageText.txtAlgoUS_Air_Force_5020Des,
                pases = 3
            };
            tempList.Add(a);

            a = new Algo.XMLv
            {
                name = LanguageText.txtAlgoBritish_HMG_IS5_EnhancedName,
                method = Shredder.ShredMethod.British_HMG_IS5_Enhanced,
                des = LanguageText.txtAlgoBritish_HMG_IS5_EnhancedDes,
                pases = 3
            };
            tempList.Add(a);

            a = new Algo.XMLv
            {
                name = LanguageText.txtAlgoUS_DOD_5220_22_MName,
                method = Shredder.ShredMethod.US_DOD_5220_22_M,
                des = LanguageText.txtAlgoUS_DOD_5220_22_MDes,
                pases = 3
            };
            tempList.Add(a);

            a = new Algo.XMLv
            {
                name = LanguageText.txtAlgoUS_Army_AR380_19Name,
                method = Shredder.ShredMethod.US_Army_AR380_19,
                des = LanguageText.txtAlgoUS_Army_AR380_19Des,
                pases = 3
            };
            tempList.Add(a);

            a = new Algo.XMLv
            {
                name = LanguageText.txtAlgoGerman_VSITRName,
                method = Shredder.ShredMethod.German_VSITR,
                des = LanguageText.txtAlgoGerman_VSITRDes,
                pases = 7
            };
            tempList.Add(a);

            a = new Algo.XMLv
            {
                name = LanguageText.txtAlgoCanadian_RCMP_TSSIT_OPS_IIName,
                method = Shredder.ShredMethod.Canadian_RCMP_TSSIT_OPS_II,
                des = LanguageText.txtAlgoCanadian_RCMP_TSSIT_OPS_IIDes,
                pases = 7
            };
            tempList.Add(a);

            a = new Algo.XMLv
            {
                name = LanguageText.txtAlgoUSDOD_5220_22_M_E_C_EName,
                method = Shredder.ShredMethod.USDOD_5220_22_M_E_C_E,
                des = LanguageText.txtAlgoUSDOD_5220_22_M_E_C_EDes,
                pases = 7
            };
            tempList.Add(a);

            a = new Algo.XMLv
            {
                name = LanguageText.txtAlgoBruce_SchneierName,
                method = Shredder.ShredMethod.Bruce_Schneier,
                des = LanguageText.txtAlgoBruce_SchneierDes,
                pases = 7
            };
            tempList.Add(a);

            a = new Algo.XMLv
            {
                name = LanguageText.txtAlgoPeter_Gutmann_LiteName,
                method = Shredder.ShredMethod.Peter_Gutmann_Lite,
                des = LanguageText.txtAlgoPeter_Gutmann_LiteDes,
                pases = 10
            };
            tempList.Add(a);

            a = new Algo.XMLv
            {
                name = LanguageText.txtAlgoPeter_GutmannName,
                method = Shredder.ShredMethod.Peter_Gutmann,
                des = LanguageText.txtAlgoPeter_GutmannDes,
                pases = 35
            };
            tempList.Add(a);

            return tempList;
        }

        #endregion

        #region Winform Designer generated code

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose call. During
            // finalization (disposing false), only the base class cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblBottom = new System.Windows.Forms.Label();
            this.lblTop = new System.Windows.Forms.Label();
            this.lblAlgoDes = new System.Windows.Forms.Label();
            this.AlgoritmManageBox = new System.Windows.Forms.ComboBox();
            this.AlgoritmGroupBox = new System.Windows.Forms.GroupBox();
            this.lblDesAlgo = new System.Windows.Forms.Label();
            this.AlgoritmGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblBottom
            // 
            this.lblBottom.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBottom.AutoSize = true;
            this.lblBottom.Location = new System.Drawing.Point(20, 435);
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Size = new System.Drawing.Size(120, 13);
            this.lblBottom.TabIndex = 7;
            this.lblBottom.Text = "Click Next to continue...";
            // 
            // lblTop
            // 
            this.lblTop.AutoSize = true;
            this.lblTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
            this.lblTop.Location = new System.Drawing.Point(19, 19);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(328, 20);
            this.lblTop.TabIndex = 6;
            this.lblTop.Text = "Wipe File - Step 2 of 4: Select algorithm";
            // 
            // lblAlgoDes
            // 
            this.lblAlgoDes.AutoSize = true;
            this.lblAlgoDes.Location = new System.Drawing.Point(20, 50);
            this.lblAlgoDes.Name = "lblAlgoDes";
            this.lblAlgoDes.Size = new System.Drawing.Size(127, 13);
            this.lblAlgoDes.TabIndex = 8;
            this.lblAlgoDes.Text = "Select a wiping algorithm:";
            // 
            // AlgoritmManageBox
            // 
            this.AlgoritmManageBox.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.AlgoritmManageBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AlgoritmManageBox.FormattingEnabled = true;
            this.AlgoritmManageBox.Location = new System.Drawing.Point(23, 66);
            this.AlgoritmManageBox.Name = "AlgoritmManageBox";
            this.AlgoritmManageBox.Size = new System.Drawing.Size(567, 21);
            this.AlgoritmManageBox.TabIndex = 9;
            this.AlgoritmManageBox.SelectedIndexChanged += new System.EventHandler(this.AlgoritmManageBox_SelectedIndexChanged);
            // 
            // AlgoritmGroupBox
            // 
            this.AlgoritmGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.AlgoritmGroupBox.Controls.Add(this.lblDesAlgo);
            this.AlgoritmGroupBox.Location = new System.Drawing.Point(23, 93);
            this.AlgoritmGroupBox.Name = "AlgoritmGroupBox";
            this.AlgoritmGroupBox.Size = new System.Drawing.Size(567, 100);
            this.AlgoritmGroupBox.TabIndex = 10;
            this.AlgoritmGroupBox.TabStop = false;
            this.AlgoritmGroupBox.Text = "Description";
            // 
            // lblDesAlgo
            // 
            this.lblDesAlgo.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDesAlgo.Location = new System.Drawing.Point(14, 28);
            this.lblDesAlgo.Name = "lblDesAlgo";
            this.lblDesAlgo.Size = new System.Drawing.Size(532, 52);
            this.lblDesAlgo.TabIndex = 0;
            this.lblDesAlgo.Text = "#";
            // 
            // Algoritm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.AlgoritmGroupBox);
            this.Controls.Add(this.AlgoritmManageBox);
            this.Controls.Add(this.lblAlgoDes);
            this.Controls.Add(this.lblBottom);
            this.Controls.Add(this.lblTop);
            this.Name = "Algoritm";
            this.Size = new System.Drawing.Size(613, 461);
            this.Load += new System.EventHandler(this.Algorithm_Load);
            this.AlgoritmGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Winform Designer variables

        private System.ComponentModel.IContainer components;
        private Label lblBottom;
        private Label lblTop;
        private Label lblAlgoDes;
        /// <summary>
        /// Item positions mirror Algo.algoList, so SelectedIndex doubles as an index into that
        /// list.
        /// </summary>
        private ComboBox AlgoritmManageBox;
        private GroupBox AlgoritmGroupBox;
        private Label lblDesAlgo;

        #endregion
    }
}
