using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Quanoren
{
	/// <summary>
	/// Summary description for frmAbout.
	/// </summary>
   public class frmAbout : System.Windows.Forms.Form
   {
      private System.Windows.Forms.Button m_btnCancel;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.LinkLabel linkLabel1;
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;

      public frmAbout(string szApplication)
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();

         // Placeholder 1 comes first, so the label reads as the name passed in followed by
         // Application.ProductVersion.
         label2.Text = string.Format ("{1} {0}", Application.ProductVersion, szApplication);
      }//**** constructor

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         // Only an explicit Dispose call releases the designer container; the finalizer path goes
         // straight to the base class.
         if( disposing )
         {
            if (components != null) 
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }//**** Dispose



      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAbout));
         this.m_btnCancel = new System.Windows.Forms.Button();
         this.label1 = new System.Windows.Forms.Label();
         this.label2 = new System.Windows.Forms.Label();
         this.linkLabel1 = new System.Windows.Forms.LinkLabel();
         this.SuspendLayout();
         // 
         // m_btnCancel
         // 
         this.m_btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("m_btnCancel.Image")));
         this.m_btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.m_btnCancel.Location = new System.Drawing.Point(80, 120);
         this.m_btnCancel.Name = "m_btnCancel";
         this.m_btnCancel.Size = new System.Drawing.Size(88, 24);
         this.m_btnCancel.TabIndex = 8;
         this.m_btnCancel.Text = "Close";
         this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
         // 
         // label1
         // 
         this.label1.Location = new System.Drawing.Point(8, 56);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(208, 24);
         this.label1.TabIndex = 9;
         this.label1.Text = "Copyright Quanoren Software 2007";
         // 
         // label2
         // 
         this.label2.Location = new System.Drawing.Point(8, 16);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(296, 24);
         this.label2.TabIndex = 10;
         // 
         // linkLabel1
         // 
         this.linkLabel1.Location = new System.Drawing.Point(8, 88);
         this.linkLabel1.Name = "linkLabel1";
         this.linkLabel1.Size = new System.Drawing.Size(312, 24);
         this.linkLabel1.TabIndex = 11;
         this.linkLabel1.TabStop = true;
         this.linkLabel1.Text = "www.toolvendor.example";
         // 
         // frmAbout
         // 
         this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
         this.ClientSize = new System.Drawing.Size(264, 158);
         this.Controls.Add(this.linkLabel1);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.m_btnCancel);
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "frmAbout";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "About";
         this.ResumeLayout(false);
      }
      #endregion


      //******************************************************
      //* Message Handlers
      //******************************************************
           
      private void m_btnCancel_Click(object sender, System.EventArgs e)
      {
         // Closing is the button's only action; a form shown with ShowDialog is hidden by Close
         // rather than disposed.
         Close();
      }//*** m_btnCancel_Click




   }//*** class frmAbout


}//** namespace Quanoren
