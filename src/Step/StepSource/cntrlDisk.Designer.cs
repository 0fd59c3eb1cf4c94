using System;
using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
namespace SecureDataEraser.Step.StepSource
{
    partial class cntrlDisk
    {
        private DeviceVolumeMonitor fNative;
        private System.Management.ManagementEventWatcher w;
        public void USBDetect()
        {

            WqlEventQuery insertQuery;
            ManagementOperationObserver observer = new ManagementOperationObserver();
            ManagementScope MyScope = new ManagementScope(@"root\CIMV2");
            try
            {
                MyScope.Options.EnablePrivileges = true;
                insertQuery = new WqlEventQuery();
                insertQuery.EventClassName = "__InstanceOperationEvent";
                insertQuery.WithinInterval = new TimeSpan(0, 0, 3);
                insertQuery.Condition = @"TargetInstance ISA 'Win32_USBControllerDevice'";
                w = new ManagementEventWatcher(MyScope, insertQuery);
                w.EventArrived += new EventArrivedEventHandler(w_EventArrived);
                w.Start();
            }
            catch (Exception)
            {

            }
            finally
            {

            }
        }
        public void w_EventArrived(object sender, EventArrivedEventArgs e)
        {
                if (this.DriveView.InvokeRequired)
                {
                    MethodInvoker ol = null;
                    if (ol == null)
                        ol = () => { GetDriversForWipe(); };
                    this.Invoke(ol);
                }
                else
                {
                    GetDriversForWipe();
                }
        }
        private int s = -1;

        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            lblTop = new Label();
            lblBottom = new Label();
            DriveView = new FlickerFreeListView();
            column1 = new ColumnHeader();
            column2 = new ColumnHeader();
            column3 = new ColumnHeader();
            column4 = new ColumnHeader();
            column5 = new ColumnHeader();
            DriveIco = new ImageList(components);
            lblFileSelectTopNote = new Label();
            SuspendLayout();
            // 
            // lblTop
            // 
            lblTop.AutoSize = true;
            lblTop.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            lblTop.Location = new Point(19, 19);
            lblTop.Name = "lblTop";
            lblTop.Size = new Size(47, 20);
            lblTop.TabIndex = 0;
            lblTop.Text = "Step";
            // 
            // lblBottom
            // 
            lblBottom.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            lblBottom.AutoSize = true;
            lblBottom.Location = new Point(20, 435);
            lblBottom.Name = "lblBottom";
            lblBottom.Size = new Size(120, 13);
            lblBottom.TabIndex = 7;
            lblBottom.Text = "Click Next to continue...";
            // 
            // DriveView
            // 
            DriveView.Anchor = ((AnchorStyles)(((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right))));
            DriveView.Columns.AddRange(new ColumnHeader[] {
            column1,
            column2,
            column3,
            column4,
            column5});
            DriveView.FullRowSelect = true;
            DriveView.HideSelection = false;
            DriveView.LargeImageList = DriveIco;
            DriveView.Location = new Point(23, 66);
            DriveView.MultiSelect = false;
            DriveView.Name = "DriveView";
            DriveView.Size = new Size(569, 355);
            DriveView.SmallImageList = DriveIco;
            DriveView.TabIndex = 8;
            DriveView.UseCompatibleStateImageBehavior = false;
            DriveView.View = View.Details;
            DriveView.VirtualMode = true;
            DriveView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(DriveView_ItemSelectionChanged);
            DriveView.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(DriveView_RetrieveVirtualItem);
            DriveView.VirtualItemsSelectionRangeChanged += new ListViewVirtualItemsSelectionRangeChangedEventHandler(DriveView_VirtualItemsSelectionRangeChanged);
            // 
            // column1
            // 
            column1.Text = "Drive";
            column1.Width = 100;
            // 
            // column2
            // 
            column2.Text = "Type";
            column2.Width = 80;
            // 
            // column3
            // 
            column3.Text = "Total Space";
            column3.TextAlign = HorizontalAlignment.Right;
            column3.Width = 90;
            // 
            // column4
            // 
            column4.Text = "Free Space";
            column4.TextAlign = HorizontalAlignment.Right;
            column4.Width = 90;
            // 
            // column5
            // 
            column5.Text = "Status";
            column5.Width = 80;
            // 
            // DriveIco
            // 
            DriveIco.ColorDepth = ColorDepth.Depth32Bit;
            DriveIco.ImageSize = new Size(16, 16);
            DriveIco.TransparentColor = Color.Transparent;
            // 
            // lblFileSelectTopNote
            // 
            lblFileSelectTopNote.AutoSize = true;
            lblFileSelectTopNote.Location = new Point(20, 50);
            lblFileSelectTopNote.Name = "lblFileSelectTopNote";
            lblFileSelectTopNote.Size = new Size(246, 13);
            lblFileSelectTopNote.TabIndex = 11;
            lblFileSelectTopNote.Text = "Select the files and folders you want to wipe clean:";
            // 
            // cntrlDisk
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lblFileSelectTopNote);
            Controls.Add(DriveView);
            Controls.Add(lblBottom);
            Controls.Add(lblTop);
            Name = "cntrlDisk";
            Size = new Size(613, 461);
            Load += new System.EventHandler(this.cntrlDisk_Load);
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label lblTop;
        private System.Windows.Forms.Label lblBottom;


        public class FlickerFreeListView : System.Windows.Forms.ListView
        {
            private const int WM_ERASEBKGND = 0x0014;

            public FlickerFreeListView()
            {
                this.DoubleBuffered = true;
            }

            protected override void WndProc(ref System.Windows.Forms.Message m)
            {
                if (m.Msg == WM_ERASEBKGND)
                {
                    m.Result = IntPtr.Zero;
                    return;
                }
                base.WndProc(ref m);
            }
        }

        private FlickerFreeListView DriveView;
        private Label lblFileSelectTopNote;
        private ColumnHeader column1;
        private ColumnHeader column2;
        private ColumnHeader column3;
        private ColumnHeader column5;
        private ColumnHeader column4;
        private ImageList DriveIco;

    }
}
