using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Text;
using System.IO;

namespace Genogram2
{
    public partial class Form1
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonClearPenMarks = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonClearCurrentDiagram = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonOpenDiagram = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSaveAsFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSaveAsImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonChangeRelationLinesColor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonBackgroundColor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonInfoANDEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNewPerson = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNewPreg = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPenTool = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonViewAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPrintPreview = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonEmotionalRelationOnOff = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNewEmotionalRelation = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEditEmotionalRelation = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEmotionalRelationColor = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblSelectedPerson = new System.Windows.Forms.Label();
            this.pnlNew = new System.Windows.Forms.Panel();
            this.lblNewPartnerType = new System.Windows.Forms.Label();
            this.cbNewPartnerType = new System.Windows.Forms.ComboBox();
            this.lblNewChildParent = new System.Windows.Forms.Label();
            this.cbNewChildParent = new System.Windows.Forms.ComboBox();
            this.lblNewSibTwin = new System.Windows.Forms.Label();
            this.cbNewSibTwin = new System.Windows.Forms.ComboBox();
            this.lblNewRelationType = new System.Windows.Forms.Label();
            this.lblNewRelatedTo = new System.Windows.Forms.Label();
            this.cbNewRelationType = new System.Windows.Forms.ComboBox();
            this.cbNewRelatedTo = new System.Windows.Forms.ComboBox();
            this.btnNewSave = new System.Windows.Forms.Button();
            this.lblNewDeathYear = new System.Windows.Forms.Label();
            this.txtNewDeathYear = new System.Windows.Forms.TextBox();
            this.cbNewLiving = new System.Windows.Forms.CheckBox();
            this.cbNewIndex = new System.Windows.Forms.CheckBox();
            this.lblNewCond = new System.Windows.Forms.Label();
            this.lblNewBirthYear = new System.Windows.Forms.Label();
            this.lblNewGender = new System.Windows.Forms.Label();
            this.lblNewLastName = new System.Windows.Forms.Label();
            this.lblNewFirstName = new System.Windows.Forms.Label();
            this.clbNewCond = new System.Windows.Forms.CheckedListBox();
            this.txtNewBirthYear = new System.Windows.Forms.TextBox();
            this.cbNewGender = new System.Windows.Forms.ComboBox();
            this.txtNewLastName = new System.Windows.Forms.TextBox();
            this.txtNewFirstName = new System.Windows.Forms.TextBox();
            this.lblNewPerson = new System.Windows.Forms.Label();
            this.pnlPrg = new System.Windows.Forms.Panel();
            this.btnPrgSave = new System.Windows.Forms.Button();
            this.lblPrgParentA = new System.Windows.Forms.Label();
            this.cbPrgParentA = new System.Windows.Forms.ComboBox();
            this.lblPrgDeathYear = new System.Windows.Forms.Label();
            this.lblPrgPrgYear = new System.Windows.Forms.Label();
            this.txtPrgDeathYear = new System.Windows.Forms.TextBox();
            this.txtPrgPrgYear = new System.Windows.Forms.TextBox();
            this.lblPrgStatus = new System.Windows.Forms.Label();
            this.cbPrgStatus = new System.Windows.Forms.ComboBox();
            this.lblPrgGender = new System.Windows.Forms.Label();
            this.cbPrgGender = new System.Windows.Forms.ComboBox();
            this.lblPrg = new System.Windows.Forms.Label();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.lblInfoGender2 = new System.Windows.Forms.Label();
            this.btnInfoAddRelation = new System.Windows.Forms.Button();
            this.btnInfoRemovePerson = new System.Windows.Forms.Button();
            this.btnInfoViewRelation = new System.Windows.Forms.Button();
            this.lblInfoRelations = new System.Windows.Forms.Label();
            this.cbInfoRelations = new System.Windows.Forms.ComboBox();
            this.lblInfoDeathYear = new System.Windows.Forms.Label();
            this.txtInfoDeathYear = new System.Windows.Forms.TextBox();
            this.cbInfoLiving = new System.Windows.Forms.CheckBox();
            this.btnInfoSave = new System.Windows.Forms.Button();
            this.lblInfoCond = new System.Windows.Forms.Label();
            this.clbInfoCond = new System.Windows.Forms.CheckedListBox();
            this.lblInfoBirthYear = new System.Windows.Forms.Label();
            this.txtInfoBirthYear = new System.Windows.Forms.TextBox();
            this.lblInfoGender = new System.Windows.Forms.Label();
            this.cbInfoGender = new System.Windows.Forms.ComboBox();
            this.lblInfoLName = new System.Windows.Forms.Label();
            this.lblInfoFName = new System.Windows.Forms.Label();
            this.txtInfoLName = new System.Windows.Forms.TextBox();
            this.txtInfoFName = new System.Windows.Forms.TextBox();
            this.lblInfoName = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.txtAddNotes = new System.Windows.Forms.TextBox();
            this.lblAddNotes = new System.Windows.Forms.Label();
            this.vScrollBar2 = new System.Windows.Forms.VScrollBar();
            this.hScrollBar2 = new System.Windows.Forms.HScrollBar();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.pnlInfoRelation = new System.Windows.Forms.Panel();
            this.cbInfoRelationNewPersonFrom = new System.Windows.Forms.ComboBox();
            this.cbInfoRelationNewPersonTo = new System.Windows.Forms.ComboBox();
            this.lblInfoRelationNameLabel = new System.Windows.Forms.Label();
            this.lblInfoRelationName = new System.Windows.Forms.Label();
            this.btnInfoRelationSave = new System.Windows.Forms.Button();
            this.btnInfoRelationRemove = new System.Windows.Forms.Button();
            this.btnInfoRelationClose = new System.Windows.Forms.Button();
            this.lblInfoRelationPartnerType = new System.Windows.Forms.Label();
            this.cbInfoRelationPartnerType = new System.Windows.Forms.ComboBox();
            this.lblInfoRelationBiology = new System.Windows.Forms.Label();
            this.cbInfoRelationBiology = new System.Windows.Forms.ComboBox();
            this.lblInfoRelationTwins = new System.Windows.Forms.Label();
            this.cbInfoRelationTwins = new System.Windows.Forms.ComboBox();
            this.cbInfoRelationType = new System.Windows.Forms.ComboBox();
            this.lblInfoRelationType = new System.Windows.Forms.Label();
            this.lblInfoRelationPersonToLabel = new System.Windows.Forms.Label();
            this.lblInfoRelationPersonTo = new System.Windows.Forms.Label();
            this.lblInfoRelationPersonFromLabel = new System.Windows.Forms.Label();
            this.lblInfoRelationPersonFrom = new System.Windows.Forms.Label();
            this.lblInfoRelation = new System.Windows.Forms.Label();
            this.lblSelectedTool = new System.Windows.Forms.Label();
            this.lblSelectedColor = new System.Windows.Forms.Label();
            this.txtDiName = new System.Windows.Forms.TextBox();
            this.btnDiName = new System.Windows.Forms.Button();
            this.tbZoom = new System.Windows.Forms.TrackBar();
            this.lblTBZoom = new System.Windows.Forms.Label();
            this.pnlNone = new System.Windows.Forms.Panel();
            this.pnlViewAll = new System.Windows.Forms.Panel();
            this.btnViewAllEdit = new System.Windows.Forms.Button();
            this.lbViewAllList = new System.Windows.Forms.ListBox();
            this.lblViewAllSelect = new System.Windows.Forms.Label();
            this.cbViewAllSelect = new System.Windows.Forms.ComboBox();
            this.lblViewAll = new System.Windows.Forms.Label();
            this.trackBarOpacity = new System.Windows.Forms.TrackBar();
            this.lblOpacity = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.pnlNewEmotionalRelation = new System.Windows.Forms.Panel();
            this.btnNewEmotionalRelationSave = new System.Windows.Forms.Button();
            this.lblNewEmotionalRelationType = new System.Windows.Forms.Label();
            this.cbNewEmotionalRelationType = new System.Windows.Forms.ComboBox();
            this.lblNewEmotionalRelationPersonTo = new System.Windows.Forms.Label();
            this.lblNewEmotionalRelationPersonFrom = new System.Windows.Forms.Label();
            this.cbNewEmotionalRelationPersonTo = new System.Windows.Forms.ComboBox();
            this.cbNewEmotionalRelationPersonFrom = new System.Windows.Forms.ComboBox();
            this.lblNewEmotionalRelation = new System.Windows.Forms.Label();
            this.pnlEditEmotionalRelation = new System.Windows.Forms.Panel();
            this.lblEditEmotionalRelationPersonToText = new System.Windows.Forms.Label();
            this.lblEditEmotionalRelationPersonFromText = new System.Windows.Forms.Label();
            this.btnEditEmotionalRelationDelete = new System.Windows.Forms.Button();
            this.btnEditEmotionalRelationSave = new System.Windows.Forms.Button();
            this.lblEditEmotionalRelationType = new System.Windows.Forms.Label();
            this.cbEditEmotionalRelationType = new System.Windows.Forms.ComboBox();
            this.lblEditEmotionalRelationPersonTo = new System.Windows.Forms.Label();
            this.lblEditEmotionalRelationPersonFrom = new System.Windows.Forms.Label();
            this.lblEditEmotionalRelationPick = new System.Windows.Forms.Label();
            this.cbEditEmotionalRelationPick = new System.Windows.Forms.ComboBox();
            this.lblEditEmotionalRelation = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlNew.SuspendLayout();
            this.pnlPrg.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.pnlInfoRelation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbZoom)).BeginInit();
            this.pnlViewAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOpacity)).BeginInit();
            this.pnlNewEmotionalRelation.SuspendLayout();
            this.pnlEditEmotionalRelation.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonClearPenMarks,
            this.toolStripButtonClearCurrentDiagram,
            this.toolStripButtonOpenDiagram,
            this.toolStripButtonSaveAsFile,
            this.toolStripButtonSaveAsImage,
            this.toolStripButtonChangeRelationLinesColor,
            this.toolStripButtonBackgroundColor,
            this.toolStripButtonInfoANDEdit,
            this.toolStripButtonNewPerson,
            this.toolStripButtonNewPreg,
            this.toolStripButtonPenTool,
            this.toolStripButtonViewAll,
            this.toolStripButtonPrint,
            this.toolStripButtonPrintPreview,
            this.toolStripSeparator1,
            this.toolStripButtonEmotionalRelationOnOff,
            this.toolStripButtonNewEmotionalRelation,
            this.toolStripButtonEditEmotionalRelation,
            this.toolStripButtonEmotionalRelationColor});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1098, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_Click);
            // 
            // toolStripButtonClearPenMarks
            // 
            this.toolStripButtonClearPenMarks.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonClearPenMarks.Image = global::Genogram2.Properties.Resources.Clear;
            this.toolStripButtonClearPenMarks.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonClearPenMarks.Name = "toolStripButtonClearPenMarks";
            this.toolStripButtonClearPenMarks.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonClearPenMarks.Text = "toolStripButtonClearPenMarks";
            this.toolStripButtonClearPenMarks.ToolTipText = "Clear Pen Marks";
            this.toolStripButtonClearPenMarks.Click += new System.EventHandler(this.toolStripButtonClearPenMarks_Click);
            // 
            // toolStripButtonClearCurrentDiagram
            // 
            this.toolStripButtonClearCurrentDiagram.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonClearCurrentDiagram.Image = global::Genogram2.Properties.Resources.trash;
            this.toolStripButtonClearCurrentDiagram.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonClearCurrentDiagram.Name = "toolStripButtonClearCurrentDiagram";
            this.toolStripButtonClearCurrentDiagram.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonClearCurrentDiagram.Text = "toolStripButtonClearCurrentDiagram";
            this.toolStripButtonClearCurrentDiagram.ToolTipText = "Clear Current Diagram";
            this.toolStripButtonClearCurrentDiagram.Click += new System.EventHandler(this.toolStripButtonClearCurrentDiagram_Click);
            // 
            // toolStripButtonOpenDiagram
            // 
            this.toolStripButtonOpenDiagram.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonOpenDiagram.Image = global::Genogram2.Properties.Resources.Open;
            this.toolStripButtonOpenDiagram.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOpenDiagram.Name = "toolStripButtonOpenDiagram";
            this.toolStripButtonOpenDiagram.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonOpenDiagram.Text = "toolStripButtonOpenDiagram";
            this.toolStripButtonOpenDiagram.ToolTipText = "Open Diagram";
            this.toolStripButtonOpenDiagram.Click += new System.EventHandler(this.toolStripButtonOpenDiagram_Click);
            // 
            // toolStripButtonSaveAsFile
            // 
            this.toolStripButtonSaveAsFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSaveAsFile.Image = global::Genogram2.Properties.Resources.Save;
            this.toolStripButtonSaveAsFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSaveAsFile.Name = "toolStripButtonSaveAsFile";
            this.toolStripButtonSaveAsFile.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSaveAsFile.Text = "toolStripButtonSaveAsFile";
            this.toolStripButtonSaveAsFile.ToolTipText = "Save as File";
            this.toolStripButtonSaveAsFile.Click += new System.EventHandler(this.toolStripButtonSaveAsFile_Click);
            // 
            // toolStripButtonSaveAsImage
            // 
            this.toolStripButtonSaveAsImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSaveAsImage.Image = global::Genogram2.Properties.Resources.save_image;
            this.toolStripButtonSaveAsImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSaveAsImage.Name = "toolStripButtonSaveAsImage";
            this.toolStripButtonSaveAsImage.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSaveAsImage.Text = "toolStripButtonSaveAsImage";
            this.toolStripButtonSaveAsImage.ToolTipText = "Save as Image";
            this.toolStripButtonSaveAsImage.Click += new System.EventHandler(this.toolStripButtonSaveAsImage_Click);
            // 
            // toolStripButtonChangeRelationLinesColor
            // 
            this.toolStripButtonChangeRelationLinesColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonChangeRelationLinesColor.Image = global::Genogram2.Properties.Resources.CLR;
            this.toolStripButtonChangeRelationLinesColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonChangeRelationLinesColor.Name = "toolStripButtonChangeRelationLinesColor";
            this.toolStripButtonChangeRelationLinesColor.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonChangeRelationLinesColor.Text = "toolStripButtonChangeRelationLinesColor";
            this.toolStripButtonChangeRelationLinesColor.ToolTipText = "Change Line Color";
            this.toolStripButtonChangeRelationLinesColor.Click += new System.EventHandler(this.toolStripButtonChangeRelationLinesColor_Click);
            // 
            // toolStripButtonBackgroundColor
            // 
            this.toolStripButtonBackgroundColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonBackgroundColor.Image = global::Genogram2.Properties.Resources.backgroundColor;
            this.toolStripButtonBackgroundColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonBackgroundColor.Name = "toolStripButtonBackgroundColor";
            this.toolStripButtonBackgroundColor.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonBackgroundColor.Text = "toolStripButtonBackgroundColor";
            this.toolStripButtonBackgroundColor.ToolTipText = "Background Color";
            this.toolStripButtonBackgroundColor.Click += new System.EventHandler(this.toolStripButtonBackgroundColor_Click);
            // 
            // toolStripButtonInfoANDEdit
            // 
            this.toolStripButtonInfoANDEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonInfoANDEdit.ForeColor = System.Drawing.SystemColors.Control;
            this.toolStripButtonInfoANDEdit.Image = global::Genogram2.Properties.Resources.Q;
            this.toolStripButtonInfoANDEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonInfoANDEdit.Name = "toolStripButtonInfoANDEdit";
            this.toolStripButtonInfoANDEdit.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonInfoANDEdit.Text = "toolStripButtonInfoANDEdit";
            this.toolStripButtonInfoANDEdit.ToolTipText = "Information/Edit Tool";
            this.toolStripButtonInfoANDEdit.Click += new System.EventHandler(this.toolStripButtonInfoANDEdit_Click);
            // 
            // toolStripButtonNewPerson
            // 
            this.toolStripButtonNewPerson.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNewPerson.Image = global::Genogram2.Properties.Resources.Plus;
            this.toolStripButtonNewPerson.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNewPerson.Name = "toolStripButtonNewPerson";
            this.toolStripButtonNewPerson.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonNewPerson.Text = "toolStripButtonNewPerson";
            this.toolStripButtonNewPerson.ToolTipText = "Add New Tool";
            this.toolStripButtonNewPerson.Click += new System.EventHandler(this.toolStripButtonNewPerson_Click);
            // 
            // toolStripButtonNewPreg
            // 
            this.toolStripButtonNewPreg.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNewPreg.Image = global::Genogram2.Properties.Resources.PrgIco;
            this.toolStripButtonNewPreg.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNewPreg.Name = "toolStripButtonNewPreg";
            this.toolStripButtonNewPreg.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonNewPreg.Text = "toolStripButtonNewPreg";
            this.toolStripButtonNewPreg.ToolTipText = "Add New Pregnancy Tool";
            this.toolStripButtonNewPreg.Click += new System.EventHandler(this.toolStripButtonNewPreg_Click);
            // 
            // toolStripButtonPenTool
            // 
            this.toolStripButtonPenTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPenTool.Image = global::Genogram2.Properties.Resources.pencil;
            this.toolStripButtonPenTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPenTool.Name = "toolStripButtonPenTool";
            this.toolStripButtonPenTool.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonPenTool.Text = "toolStripButtonPenTool";
            this.toolStripButtonPenTool.ToolTipText = "Pen Tool";
            this.toolStripButtonPenTool.Click += new System.EventHandler(this.toolStripButtonPenTool_Click);
            // 
            // toolStripButtonViewAll
            // 
            this.toolStripButtonViewAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonViewAll.Image = global::Genogram2.Properties.Resources.EYE;
            this.toolStripButtonViewAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonViewAll.Name = "toolStripButtonViewAll";
            this.toolStripButtonViewAll.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonViewAll.Text = "toolStripButtonViewAll";
            this.toolStripButtonViewAll.ToolTipText = "View All Tool";
            this.toolStripButtonViewAll.Click += new System.EventHandler(this.toolStripButtonViewAll_Click);
            // 
            // toolStripButtonPrint
            // 
            this.toolStripButtonPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPrint.Image = global::Genogram2.Properties.Resources.print;
            this.toolStripButtonPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPrint.Name = "toolStripButtonPrint";
            this.toolStripButtonPrint.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonPrint.Text = "toolStripButtonPrint";
            this.toolStripButtonPrint.ToolTipText = "Print";
            this.toolStripButtonPrint.Click += new System.EventHandler(this.toolStripButtonPrint_Click);
            // 
            // toolStripButtonPrintPreview
            // 
            this.toolStripButtonPrintPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonPrintPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPrintPreview.Name = "toolStripButtonPrintPreview";
            this.toolStripButtonPrintPreview.Size = new System.Drawing.Size(80, 22);
            this.toolStripButtonPrintPreview.Text = "Print Preview";
            this.toolStripButtonPrintPreview.Click += new System.EventHandler(this.toolStripButtonPrintPreview_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonEmotionalRelationOnOff
            // 
            this.toolStripButtonEmotionalRelationOnOff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonEmotionalRelationOnOff.Image = global::Genogram2.Properties.Resources.EM;
            this.toolStripButtonEmotionalRelationOnOff.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonEmotionalRelationOnOff.Name = "toolStripButtonEmotionalRelationOnOff";
            this.toolStripButtonEmotionalRelationOnOff.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonEmotionalRelationOnOff.Text = "toolStripButtonEmotionalRelationOnOff";
            this.toolStripButtonEmotionalRelationOnOff.ToolTipText = "Emotional Relation On/Off";
            this.toolStripButtonEmotionalRelationOnOff.Click += new System.EventHandler(this.toolStripButtonEmotionalRelationOnOff_Click);
            // 
            // toolStripButtonNewEmotionalRelation
            // 
            this.toolStripButtonNewEmotionalRelation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNewEmotionalRelation.Image = global::Genogram2.Properties.Resources.Plus;
            this.toolStripButtonNewEmotionalRelation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNewEmotionalRelation.Name = "toolStripButtonNewEmotionalRelation";
            this.toolStripButtonNewEmotionalRelation.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonNewEmotionalRelation.Text = "toolStripButtonNewEmotionalRelation";
            this.toolStripButtonNewEmotionalRelation.ToolTipText = "New Emotional Relation";
            this.toolStripButtonNewEmotionalRelation.Visible = false;
            this.toolStripButtonNewEmotionalRelation.Click += new System.EventHandler(this.toolStripButtonNewEmotionalRelation_Click);
            // 
            // toolStripButtonEditEmotionalRelation
            // 
            this.toolStripButtonEditEmotionalRelation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonEditEmotionalRelation.Image = global::Genogram2.Properties.Resources.edit;
            this.toolStripButtonEditEmotionalRelation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonEditEmotionalRelation.Name = "toolStripButtonEditEmotionalRelation";
            this.toolStripButtonEditEmotionalRelation.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonEditEmotionalRelation.Text = "toolStripButtonEditEmotionalRelation";
            this.toolStripButtonEditEmotionalRelation.ToolTipText = "Edit Emotional Relation";
            this.toolStripButtonEditEmotionalRelation.Visible = false;
            this.toolStripButtonEditEmotionalRelation.Click += new System.EventHandler(this.toolStripButtonEditEmotionalRelation_Click);
            // 
            // toolStripButtonEmotionalRelationColor
            // 
            this.toolStripButtonEmotionalRelationColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonEmotionalRelationColor.Image = global::Genogram2.Properties.Resources.CLR;
            this.toolStripButtonEmotionalRelationColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonEmotionalRelationColor.Name = "toolStripButtonEmotionalRelationColor";
            this.toolStripButtonEmotionalRelationColor.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonEmotionalRelationColor.Text = "toolStripButtonEmotionalRelationColor";
            this.toolStripButtonEmotionalRelationColor.ToolTipText = "Emotional Relations Color";
            this.toolStripButtonEmotionalRelationColor.Visible = false;
            this.toolStripButtonEmotionalRelationColor.Click += new System.EventHandler(this.toolStripButtonEmotionalRelationColor_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(15, 52);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(803, 600);
            this.panel1.TabIndex = 3;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Location = new System.Drawing.Point(0, -1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1200, 800);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // lblSelectedPerson
            // 
            this.lblSelectedPerson.AutoSize = true;
            this.lblSelectedPerson.BackColor = System.Drawing.SystemColors.Info;
            this.lblSelectedPerson.CausesValidation = false;
            this.lblSelectedPerson.Location = new System.Drawing.Point(686, 24);
            this.lblSelectedPerson.Name = "lblSelectedPerson";
            this.lblSelectedPerson.Size = new System.Drawing.Size(0, 13);
            this.lblSelectedPerson.TabIndex = 3;
            // 
            // pnlNew
            // 
            this.pnlNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlNew.BackColor = System.Drawing.Color.MistyRose;
            this.pnlNew.Controls.Add(this.lblNewPartnerType);
            this.pnlNew.Controls.Add(this.cbNewPartnerType);
            this.pnlNew.Controls.Add(this.lblNewChildParent);
            this.pnlNew.Controls.Add(this.cbNewChildParent);
            this.pnlNew.Controls.Add(this.lblNewSibTwin);
            this.pnlNew.Controls.Add(this.cbNewSibTwin);
            this.pnlNew.Controls.Add(this.lblNewRelationType);
            this.pnlNew.Controls.Add(this.lblNewRelatedTo);
            this.pnlNew.Controls.Add(this.cbNewRelationType);
            this.pnlNew.Controls.Add(this.cbNewRelatedTo);
            this.pnlNew.Controls.Add(this.btnNewSave);
            this.pnlNew.Controls.Add(this.lblNewDeathYear);
            this.pnlNew.Controls.Add(this.txtNewDeathYear);
            this.pnlNew.Controls.Add(this.cbNewLiving);
            this.pnlNew.Controls.Add(this.cbNewIndex);
            this.pnlNew.Controls.Add(this.lblNewCond);
            this.pnlNew.Controls.Add(this.lblNewBirthYear);
            this.pnlNew.Controls.Add(this.lblNewGender);
            this.pnlNew.Controls.Add(this.lblNewLastName);
            this.pnlNew.Controls.Add(this.lblNewFirstName);
            this.pnlNew.Controls.Add(this.clbNewCond);
            this.pnlNew.Controls.Add(this.txtNewBirthYear);
            this.pnlNew.Controls.Add(this.cbNewGender);
            this.pnlNew.Controls.Add(this.txtNewLastName);
            this.pnlNew.Controls.Add(this.txtNewFirstName);
            this.pnlNew.Controls.Add(this.lblNewPerson);
            this.pnlNew.Location = new System.Drawing.Point(824, 45);
            this.pnlNew.Name = "pnlNew";
            this.pnlNew.Size = new System.Drawing.Size(262, 601);
            this.pnlNew.TabIndex = 16;
            this.pnlNew.Visible = false;
            this.pnlNew.VisibleChanged += new System.EventHandler(this.pnl_VisibleChanged);
            // 
            // lblNewPartnerType
            // 
            this.lblNewPartnerType.AutoSize = true;
            this.lblNewPartnerType.CausesValidation = false;
            this.lblNewPartnerType.Location = new System.Drawing.Point(17, 507);
            this.lblNewPartnerType.Name = "lblNewPartnerType";
            this.lblNewPartnerType.Size = new System.Drawing.Size(71, 13);
            this.lblNewPartnerType.TabIndex = 28;
            this.lblNewPartnerType.Text = "Partner Type:";
            this.lblNewPartnerType.Visible = false;
            // 
            // cbNewPartnerType
            // 
            this.cbNewPartnerType.CausesValidation = false;
            this.cbNewPartnerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNewPartnerType.FormattingEnabled = true;
            this.cbNewPartnerType.Items.AddRange(new object[] {
            "Marriage",
            "Living Together or Affair",
            "Marital Separation",
            "Divorce",
            "Back together after Divorce"});
            this.cbNewPartnerType.Location = new System.Drawing.Point(94, 504);
            this.cbNewPartnerType.Name = "cbNewPartnerType";
            this.cbNewPartnerType.Size = new System.Drawing.Size(140, 21);
            this.cbNewPartnerType.TabIndex = 27;
            this.cbNewPartnerType.Visible = false;
            // 
            // lblNewChildParent
            // 
            this.lblNewChildParent.AutoSize = true;
            this.lblNewChildParent.CausesValidation = false;
            this.lblNewChildParent.Location = new System.Drawing.Point(44, 452);
            this.lblNewChildParent.Name = "lblNewChildParent";
            this.lblNewChildParent.Size = new System.Drawing.Size(44, 13);
            this.lblNewChildParent.TabIndex = 24;
            this.lblNewChildParent.Text = "Biology:";
            this.lblNewChildParent.Visible = false;
            // 
            // cbNewChildParent
            // 
            this.cbNewChildParent.CausesValidation = false;
            this.cbNewChildParent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNewChildParent.FormattingEnabled = true;
            this.cbNewChildParent.Items.AddRange(new object[] {
            "Biological",
            "Foster",
            "Adopted"});
            this.cbNewChildParent.Location = new System.Drawing.Point(94, 449);
            this.cbNewChildParent.Name = "cbNewChildParent";
            this.cbNewChildParent.Size = new System.Drawing.Size(140, 21);
            this.cbNewChildParent.TabIndex = 23;
            this.cbNewChildParent.Visible = false;
            // 
            // lblNewSibTwin
            // 
            this.lblNewSibTwin.AutoSize = true;
            this.lblNewSibTwin.CausesValidation = false;
            this.lblNewSibTwin.Location = new System.Drawing.Point(55, 424);
            this.lblNewSibTwin.Name = "lblNewSibTwin";
            this.lblNewSibTwin.Size = new System.Drawing.Size(33, 13);
            this.lblNewSibTwin.TabIndex = 22;
            this.lblNewSibTwin.Text = "Twin:";
            this.lblNewSibTwin.Visible = false;
            // 
            // cbNewSibTwin
            // 
            this.cbNewSibTwin.CausesValidation = false;
            this.cbNewSibTwin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNewSibTwin.FormattingEnabled = true;
            this.cbNewSibTwin.Items.AddRange(new object[] {
            "Not Twins",
            "Fraternal Twins",
            "Identical Twins"});
            this.cbNewSibTwin.Location = new System.Drawing.Point(94, 421);
            this.cbNewSibTwin.Name = "cbNewSibTwin";
            this.cbNewSibTwin.Size = new System.Drawing.Size(140, 21);
            this.cbNewSibTwin.TabIndex = 21;
            this.cbNewSibTwin.Visible = false;
            // 
            // lblNewRelationType
            // 
            this.lblNewRelationType.AutoSize = true;
            this.lblNewRelationType.CausesValidation = false;
            this.lblNewRelationType.Location = new System.Drawing.Point(12, 396);
            this.lblNewRelationType.Name = "lblNewRelationType";
            this.lblNewRelationType.Size = new System.Drawing.Size(76, 13);
            this.lblNewRelationType.TabIndex = 20;
            this.lblNewRelationType.Text = "Relation Type:";
            // 
            // lblNewRelatedTo
            // 
            this.lblNewRelatedTo.AutoSize = true;
            this.lblNewRelatedTo.CausesValidation = false;
            this.lblNewRelatedTo.Location = new System.Drawing.Point(25, 368);
            this.lblNewRelatedTo.Name = "lblNewRelatedTo";
            this.lblNewRelatedTo.Size = new System.Drawing.Size(63, 13);
            this.lblNewRelatedTo.TabIndex = 19;
            this.lblNewRelatedTo.Text = "Related To:";
            // 
            // cbNewRelationType
            // 
            this.cbNewRelationType.CausesValidation = false;
            this.cbNewRelationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNewRelationType.FormattingEnabled = true;
            this.cbNewRelationType.Items.AddRange(new object[] {
            "Sibling",
            "Parent",
            "Child",
            "Partner"});
            this.cbNewRelationType.Location = new System.Drawing.Point(94, 393);
            this.cbNewRelationType.Name = "cbNewRelationType";
            this.cbNewRelationType.Size = new System.Drawing.Size(140, 21);
            this.cbNewRelationType.TabIndex = 18;
            this.cbNewRelationType.SelectedIndexChanged += new System.EventHandler(this.cbNewRelationType_SelectedIndexChanged);
            this.cbNewRelationType.VisibleChanged += new System.EventHandler(this.cbNewRelationType_VisibleChanged);
            // 
            // cbNewRelatedTo
            // 
            this.cbNewRelatedTo.CausesValidation = false;
            this.cbNewRelatedTo.DropDownHeight = 130;
            this.cbNewRelatedTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNewRelatedTo.FormattingEnabled = true;
            this.cbNewRelatedTo.IntegralHeight = false;
            this.cbNewRelatedTo.Location = new System.Drawing.Point(94, 365);
            this.cbNewRelatedTo.MaxDropDownItems = 10;
            this.cbNewRelatedTo.Name = "cbNewRelatedTo";
            this.cbNewRelatedTo.Size = new System.Drawing.Size(140, 21);
            this.cbNewRelatedTo.TabIndex = 17;
            // 
            // btnNewSave
            // 
            this.btnNewSave.Location = new System.Drawing.Point(31, 560);
            this.btnNewSave.Name = "btnNewSave";
            this.btnNewSave.Size = new System.Drawing.Size(203, 23);
            this.btnNewSave.TabIndex = 16;
            this.btnNewSave.Text = "Save Person";
            this.btnNewSave.UseVisualStyleBackColor = true;
            this.btnNewSave.Click += new System.EventHandler(this.btnNewSave_Click);
            // 
            // lblNewDeathYear
            // 
            this.lblNewDeathYear.AutoSize = true;
            this.lblNewDeathYear.CausesValidation = false;
            this.lblNewDeathYear.Location = new System.Drawing.Point(24, 341);
            this.lblNewDeathYear.Name = "lblNewDeathYear";
            this.lblNewDeathYear.Size = new System.Drawing.Size(64, 13);
            this.lblNewDeathYear.TabIndex = 15;
            this.lblNewDeathYear.Text = "Death Year:";
            this.lblNewDeathYear.Visible = false;
            // 
            // txtNewDeathYear
            // 
            this.txtNewDeathYear.CausesValidation = false;
            this.txtNewDeathYear.Location = new System.Drawing.Point(94, 338);
            this.txtNewDeathYear.MaxLength = 4;
            this.txtNewDeathYear.Name = "txtNewDeathYear";
            this.txtNewDeathYear.Size = new System.Drawing.Size(74, 20);
            this.txtNewDeathYear.TabIndex = 14;
            this.txtNewDeathYear.Visible = false;
            // 
            // cbNewLiving
            // 
            this.cbNewLiving.AutoSize = true;
            this.cbNewLiving.CausesValidation = false;
            this.cbNewLiving.Checked = true;
            this.cbNewLiving.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbNewLiving.Location = new System.Drawing.Point(94, 314);
            this.cbNewLiving.Name = "cbNewLiving";
            this.cbNewLiving.Size = new System.Drawing.Size(100, 17);
            this.cbNewLiving.TabIndex = 13;
            this.cbNewLiving.Text = "Person is Living";
            this.cbNewLiving.UseVisualStyleBackColor = true;
            this.cbNewLiving.CheckedChanged += new System.EventHandler(this.cbNewLiving_CheckedChanged);
            // 
            // cbNewIndex
            // 
            this.cbNewIndex.AutoSize = true;
            this.cbNewIndex.CausesValidation = false;
            this.cbNewIndex.Location = new System.Drawing.Point(94, 292);
            this.cbNewIndex.Name = "cbNewIndex";
            this.cbNewIndex.Size = new System.Drawing.Size(98, 17);
            this.cbNewIndex.TabIndex = 12;
            this.cbNewIndex.Text = "Person is Index";
            this.cbNewIndex.UseVisualStyleBackColor = true;
            this.cbNewIndex.CheckedChanged += new System.EventHandler(this.cbNewIndex_CheckedChanged);
            // 
            // lblNewCond
            // 
            this.lblNewCond.AutoSize = true;
            this.lblNewCond.CausesValidation = false;
            this.lblNewCond.Location = new System.Drawing.Point(29, 146);
            this.lblNewCond.Name = "lblNewCond";
            this.lblNewCond.Size = new System.Drawing.Size(59, 13);
            this.lblNewCond.TabIndex = 11;
            this.lblNewCond.Text = "Conditions:";
            // 
            // lblNewBirthYear
            // 
            this.lblNewBirthYear.AutoSize = true;
            this.lblNewBirthYear.CausesValidation = false;
            this.lblNewBirthYear.Location = new System.Drawing.Point(32, 120);
            this.lblNewBirthYear.Name = "lblNewBirthYear";
            this.lblNewBirthYear.Size = new System.Drawing.Size(56, 13);
            this.lblNewBirthYear.TabIndex = 10;
            this.lblNewBirthYear.Text = "Birth Year:";
            // 
            // lblNewGender
            // 
            this.lblNewGender.AutoSize = true;
            this.lblNewGender.CausesValidation = false;
            this.lblNewGender.Location = new System.Drawing.Point(43, 94);
            this.lblNewGender.Name = "lblNewGender";
            this.lblNewGender.Size = new System.Drawing.Size(45, 13);
            this.lblNewGender.TabIndex = 9;
            this.lblNewGender.Text = "Gender:";
            // 
            // lblNewLastName
            // 
            this.lblNewLastName.AutoSize = true;
            this.lblNewLastName.CausesValidation = false;
            this.lblNewLastName.Location = new System.Drawing.Point(27, 68);
            this.lblNewLastName.Name = "lblNewLastName";
            this.lblNewLastName.Size = new System.Drawing.Size(61, 13);
            this.lblNewLastName.TabIndex = 8;
            this.lblNewLastName.Text = "Last Name:";
            // 
            // lblNewFirstName
            // 
            this.lblNewFirstName.AutoSize = true;
            this.lblNewFirstName.CausesValidation = false;
            this.lblNewFirstName.Location = new System.Drawing.Point(28, 42);
            this.lblNewFirstName.Name = "lblNewFirstName";
            this.lblNewFirstName.Size = new System.Drawing.Size(60, 13);
            this.lblNewFirstName.TabIndex = 7;
            this.lblNewFirstName.Text = "First Name:";
            // 
            // clbNewCond
            // 
            this.clbNewCond.CausesValidation = false;
            this.clbNewCond.FormattingEnabled = true;
            this.clbNewCond.HorizontalScrollbar = true;
            this.clbNewCond.Items.AddRange(new object[] {
            "Drug or Alcohol Abuse",
            "Suspected Abuse",
            "In Recovery from Drug or Alcohol Abuse",
            "Serious Mental or Physical problem",
            "Drug/Alcohol Abuse and Physical or Mental problem"});
            this.clbNewCond.Location = new System.Drawing.Point(94, 146);
            this.clbNewCond.Name = "clbNewCond";
            this.clbNewCond.Size = new System.Drawing.Size(120, 139);
            this.clbNewCond.TabIndex = 6;
            // 
            // txtNewBirthYear
            // 
            this.txtNewBirthYear.CausesValidation = false;
            this.txtNewBirthYear.Location = new System.Drawing.Point(94, 117);
            this.txtNewBirthYear.MaxLength = 4;
            this.txtNewBirthYear.Name = "txtNewBirthYear";
            this.txtNewBirthYear.Size = new System.Drawing.Size(74, 20);
            this.txtNewBirthYear.TabIndex = 5;
            // 
            // cbNewGender
            // 
            this.cbNewGender.CausesValidation = false;
            this.cbNewGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNewGender.FormattingEnabled = true;
            this.cbNewGender.Items.AddRange(new object[] {
            "Male",
            "Female",
            "Transgender Male",
            "Bisexual Male",
            "Gay Male",
            "Transgender Female",
            "Bisexual Female",
            "Lesbian Female"});
            this.cbNewGender.Location = new System.Drawing.Point(94, 91);
            this.cbNewGender.Name = "cbNewGender";
            this.cbNewGender.Size = new System.Drawing.Size(140, 21);
            this.cbNewGender.TabIndex = 4;
            // 
            // txtNewLastName
            // 
            this.txtNewLastName.CausesValidation = false;
            this.txtNewLastName.Location = new System.Drawing.Point(94, 65);
            this.txtNewLastName.Name = "txtNewLastName";
            this.txtNewLastName.Size = new System.Drawing.Size(140, 20);
            this.txtNewLastName.TabIndex = 3;
            // 
            // txtNewFirstName
            // 
            this.txtNewFirstName.CausesValidation = false;
            this.txtNewFirstName.Location = new System.Drawing.Point(94, 39);
            this.txtNewFirstName.Name = "txtNewFirstName";
            this.txtNewFirstName.Size = new System.Drawing.Size(140, 20);
            this.txtNewFirstName.TabIndex = 2;
            // 
            // lblNewPerson
            // 
            this.lblNewPerson.AutoSize = true;
            this.lblNewPerson.CausesValidation = false;
            this.lblNewPerson.Location = new System.Drawing.Point(91, 12);
            this.lblNewPerson.Name = "lblNewPerson";
            this.lblNewPerson.Size = new System.Drawing.Size(87, 13);
            this.lblNewPerson.TabIndex = 1;
            this.lblNewPerson.Text = "Add New Person";
            // 
            // pnlPrg
            // 
            this.pnlPrg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPrg.BackColor = System.Drawing.Color.Lavender;
            this.pnlPrg.Controls.Add(this.btnPrgSave);
            this.pnlPrg.Controls.Add(this.lblPrgParentA);
            this.pnlPrg.Controls.Add(this.cbPrgParentA);
            this.pnlPrg.Controls.Add(this.lblPrgDeathYear);
            this.pnlPrg.Controls.Add(this.lblPrgPrgYear);
            this.pnlPrg.Controls.Add(this.txtPrgDeathYear);
            this.pnlPrg.Controls.Add(this.txtPrgPrgYear);
            this.pnlPrg.Controls.Add(this.lblPrgStatus);
            this.pnlPrg.Controls.Add(this.cbPrgStatus);
            this.pnlPrg.Controls.Add(this.lblPrgGender);
            this.pnlPrg.Controls.Add(this.cbPrgGender);
            this.pnlPrg.Controls.Add(this.lblPrg);
            this.pnlPrg.Location = new System.Drawing.Point(824, 45);
            this.pnlPrg.Name = "pnlPrg";
            this.pnlPrg.Size = new System.Drawing.Size(262, 601);
            this.pnlPrg.TabIndex = 25;
            this.pnlPrg.Visible = false;
            this.pnlPrg.VisibleChanged += new System.EventHandler(this.pnl_VisibleChanged);
            // 
            // btnPrgSave
            // 
            this.btnPrgSave.Location = new System.Drawing.Point(31, 292);
            this.btnPrgSave.Name = "btnPrgSave";
            this.btnPrgSave.Size = new System.Drawing.Size(202, 23);
            this.btnPrgSave.TabIndex = 13;
            this.btnPrgSave.Text = "Save Pregnancy";
            this.btnPrgSave.UseVisualStyleBackColor = true;
            this.btnPrgSave.Click += new System.EventHandler(this.btnPrgSave_Click);
            // 
            // lblPrgParentA
            // 
            this.lblPrgParentA.AutoSize = true;
            this.lblPrgParentA.CausesValidation = false;
            this.lblPrgParentA.Location = new System.Drawing.Point(46, 149);
            this.lblPrgParentA.Name = "lblPrgParentA";
            this.lblPrgParentA.Size = new System.Drawing.Size(51, 13);
            this.lblPrgParentA.TabIndex = 10;
            this.lblPrgParentA.Text = "Parent A:";
            // 
            // cbPrgParentA
            // 
            this.cbPrgParentA.CausesValidation = false;
            this.cbPrgParentA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrgParentA.FormattingEnabled = true;
            this.cbPrgParentA.Location = new System.Drawing.Point(103, 146);
            this.cbPrgParentA.Name = "cbPrgParentA";
            this.cbPrgParentA.Size = new System.Drawing.Size(131, 21);
            this.cbPrgParentA.TabIndex = 9;
            // 
            // lblPrgDeathYear
            // 
            this.lblPrgDeathYear.AutoSize = true;
            this.lblPrgDeathYear.CausesValidation = false;
            this.lblPrgDeathYear.Location = new System.Drawing.Point(34, 122);
            this.lblPrgDeathYear.Name = "lblPrgDeathYear";
            this.lblPrgDeathYear.Size = new System.Drawing.Size(64, 13);
            this.lblPrgDeathYear.TabIndex = 8;
            this.lblPrgDeathYear.Text = "Death Year:";
            this.lblPrgDeathYear.Visible = false;
            // 
            // lblPrgPrgYear
            // 
            this.lblPrgPrgYear.AutoSize = true;
            this.lblPrgPrgYear.CausesValidation = false;
            this.lblPrgPrgYear.Location = new System.Drawing.Point(11, 97);
            this.lblPrgPrgYear.Name = "lblPrgPrgYear";
            this.lblPrgPrgYear.Size = new System.Drawing.Size(86, 13);
            this.lblPrgPrgYear.TabIndex = 7;
            this.lblPrgPrgYear.Text = "Pregnancy Year:";
            this.lblPrgPrgYear.Visible = false;
            // 
            // txtPrgDeathYear
            // 
            this.txtPrgDeathYear.CausesValidation = false;
            this.txtPrgDeathYear.Location = new System.Drawing.Point(104, 119);
            this.txtPrgDeathYear.MaxLength = 4;
            this.txtPrgDeathYear.Name = "txtPrgDeathYear";
            this.txtPrgDeathYear.Size = new System.Drawing.Size(100, 20);
            this.txtPrgDeathYear.TabIndex = 6;
            this.txtPrgDeathYear.Visible = false;
            // 
            // txtPrgPrgYear
            // 
            this.txtPrgPrgYear.CausesValidation = false;
            this.txtPrgPrgYear.Location = new System.Drawing.Point(104, 94);
            this.txtPrgPrgYear.MaxLength = 4;
            this.txtPrgPrgYear.Name = "txtPrgPrgYear";
            this.txtPrgPrgYear.Size = new System.Drawing.Size(100, 20);
            this.txtPrgPrgYear.TabIndex = 5;
            this.txtPrgPrgYear.Visible = false;
            // 
            // lblPrgStatus
            // 
            this.lblPrgStatus.AutoSize = true;
            this.lblPrgStatus.CausesValidation = false;
            this.lblPrgStatus.Location = new System.Drawing.Point(57, 69);
            this.lblPrgStatus.Name = "lblPrgStatus";
            this.lblPrgStatus.Size = new System.Drawing.Size(40, 13);
            this.lblPrgStatus.TabIndex = 4;
            this.lblPrgStatus.Text = "Status:";
            // 
            // cbPrgStatus
            // 
            this.cbPrgStatus.CausesValidation = false;
            this.cbPrgStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrgStatus.FormattingEnabled = true;
            this.cbPrgStatus.Items.AddRange(new object[] {
            "Healthy",
            "Stillbirth",
            "Miscarriage",
            "Abortion"});
            this.cbPrgStatus.Location = new System.Drawing.Point(103, 66);
            this.cbPrgStatus.Name = "cbPrgStatus";
            this.cbPrgStatus.Size = new System.Drawing.Size(131, 21);
            this.cbPrgStatus.TabIndex = 3;
            this.cbPrgStatus.SelectedIndexChanged += new System.EventHandler(this.cbPrgStatus_SelectedIndexChanged);
            // 
            // lblPrgGender
            // 
            this.lblPrgGender.AutoSize = true;
            this.lblPrgGender.CausesValidation = false;
            this.lblPrgGender.Location = new System.Drawing.Point(52, 42);
            this.lblPrgGender.Name = "lblPrgGender";
            this.lblPrgGender.Size = new System.Drawing.Size(45, 13);
            this.lblPrgGender.TabIndex = 2;
            this.lblPrgGender.Text = "Gender:";
            // 
            // cbPrgGender
            // 
            this.cbPrgGender.CausesValidation = false;
            this.cbPrgGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrgGender.FormattingEnabled = true;
            this.cbPrgGender.Items.AddRange(new object[] {
            "Unknown",
            "Male",
            "Female"});
            this.cbPrgGender.Location = new System.Drawing.Point(103, 39);
            this.cbPrgGender.Name = "cbPrgGender";
            this.cbPrgGender.Size = new System.Drawing.Size(131, 21);
            this.cbPrgGender.TabIndex = 1;
            // 
            // lblPrg
            // 
            this.lblPrg.AutoSize = true;
            this.lblPrg.CausesValidation = false;
            this.lblPrg.Location = new System.Drawing.Point(100, 12);
            this.lblPrg.Name = "lblPrg";
            this.lblPrg.Size = new System.Drawing.Size(80, 13);
            this.lblPrg.TabIndex = 0;
            this.lblPrg.Text = "Add Pregnancy";
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Location = new System.Drawing.Point(0, 0);
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(80, 17);
            this.hScrollBar1.TabIndex = 0;
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Location = new System.Drawing.Point(0, 0);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(17, 80);
            this.vScrollBar1.TabIndex = 0;
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.Size = new System.Drawing.Size(100, 23);
            // 
            // pnlInfo
            // 
            this.pnlInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlInfo.BackColor = System.Drawing.Color.Azure;
            this.pnlInfo.Controls.Add(this.lblInfoGender2);
            this.pnlInfo.Controls.Add(this.btnInfoAddRelation);
            this.pnlInfo.Controls.Add(this.btnInfoRemovePerson);
            this.pnlInfo.Controls.Add(this.btnInfoViewRelation);
            this.pnlInfo.Controls.Add(this.lblInfoRelations);
            this.pnlInfo.Controls.Add(this.cbInfoRelations);
            this.pnlInfo.Controls.Add(this.lblInfoDeathYear);
            this.pnlInfo.Controls.Add(this.txtInfoDeathYear);
            this.pnlInfo.Controls.Add(this.cbInfoLiving);
            this.pnlInfo.Controls.Add(this.btnInfoSave);
            this.pnlInfo.Controls.Add(this.lblInfoCond);
            this.pnlInfo.Controls.Add(this.clbInfoCond);
            this.pnlInfo.Controls.Add(this.lblInfoBirthYear);
            this.pnlInfo.Controls.Add(this.txtInfoBirthYear);
            this.pnlInfo.Controls.Add(this.lblInfoGender);
            this.pnlInfo.Controls.Add(this.cbInfoGender);
            this.pnlInfo.Controls.Add(this.lblInfoLName);
            this.pnlInfo.Controls.Add(this.lblInfoFName);
            this.pnlInfo.Controls.Add(this.txtInfoLName);
            this.pnlInfo.Controls.Add(this.txtInfoFName);
            this.pnlInfo.Controls.Add(this.lblInfoName);
            this.pnlInfo.Location = new System.Drawing.Point(824, 48);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(262, 600);
            this.pnlInfo.TabIndex = 4;
            this.pnlInfo.Visible = false;
            this.pnlInfo.VisibleChanged += new System.EventHandler(this.pnl_VisibleChanged);
            // 
            // lblInfoGender2
            // 
            this.lblInfoGender2.AutoSize = true;
            this.lblInfoGender2.CausesValidation = false;
            this.lblInfoGender2.Location = new System.Drawing.Point(103, 94);
            this.lblInfoGender2.Name = "lblInfoGender2";
            this.lblInfoGender2.Size = new System.Drawing.Size(0, 13);
            this.lblInfoGender2.TabIndex = 21;
            this.lblInfoGender2.Visible = false;
            // 
            // btnInfoAddRelation
            // 
            this.btnInfoAddRelation.Location = new System.Drawing.Point(40, 426);
            this.btnInfoAddRelation.Name = "btnInfoAddRelation";
            this.btnInfoAddRelation.Size = new System.Drawing.Size(203, 23);
            this.btnInfoAddRelation.TabIndex = 20;
            this.btnInfoAddRelation.Text = "Add New Relation";
            this.btnInfoAddRelation.UseVisualStyleBackColor = true;
            this.btnInfoAddRelation.Click += new System.EventHandler(this.btnInfoAddRelation_Click);
            // 
            // btnInfoRemovePerson
            // 
            this.btnInfoRemovePerson.ForeColor = System.Drawing.Color.Red;
            this.btnInfoRemovePerson.Location = new System.Drawing.Point(40, 455);
            this.btnInfoRemovePerson.Name = "btnInfoRemovePerson";
            this.btnInfoRemovePerson.Size = new System.Drawing.Size(203, 23);
            this.btnInfoRemovePerson.TabIndex = 19;
            this.btnInfoRemovePerson.Text = "Remove Person";
            this.btnInfoRemovePerson.UseVisualStyleBackColor = true;
            this.btnInfoRemovePerson.Click += new System.EventHandler(this.btnInfoRemovePerson_Click);
            // 
            // btnInfoViewRelation
            // 
            this.btnInfoViewRelation.Location = new System.Drawing.Point(40, 397);
            this.btnInfoViewRelation.Name = "btnInfoViewRelation";
            this.btnInfoViewRelation.Size = new System.Drawing.Size(203, 23);
            this.btnInfoViewRelation.TabIndex = 18;
            this.btnInfoViewRelation.Text = "View Selected Relation";
            this.btnInfoViewRelation.UseVisualStyleBackColor = true;
            this.btnInfoViewRelation.Click += new System.EventHandler(this.btnInfoViewRelation_Click);
            // 
            // lblInfoRelations
            // 
            this.lblInfoRelations.AutoSize = true;
            this.lblInfoRelations.CausesValidation = false;
            this.lblInfoRelations.Location = new System.Drawing.Point(43, 373);
            this.lblInfoRelations.Name = "lblInfoRelations";
            this.lblInfoRelations.Size = new System.Drawing.Size(54, 13);
            this.lblInfoRelations.TabIndex = 17;
            this.lblInfoRelations.Text = "Relations:";
            // 
            // cbInfoRelations
            // 
            this.cbInfoRelations.CausesValidation = false;
            this.cbInfoRelations.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInfoRelations.FormattingEnabled = true;
            this.cbInfoRelations.Items.AddRange(new object[] {
            "No Relation Selected"});
            this.cbInfoRelations.Location = new System.Drawing.Point(103, 370);
            this.cbInfoRelations.Name = "cbInfoRelations";
            this.cbInfoRelations.Size = new System.Drawing.Size(140, 21);
            this.cbInfoRelations.TabIndex = 16;
            // 
            // lblInfoDeathYear
            // 
            this.lblInfoDeathYear.AutoSize = true;
            this.lblInfoDeathYear.CausesValidation = false;
            this.lblInfoDeathYear.Location = new System.Drawing.Point(33, 318);
            this.lblInfoDeathYear.Name = "lblInfoDeathYear";
            this.lblInfoDeathYear.Size = new System.Drawing.Size(64, 13);
            this.lblInfoDeathYear.TabIndex = 15;
            this.lblInfoDeathYear.Text = "Death Year:";
            this.lblInfoDeathYear.Visible = false;
            // 
            // txtInfoDeathYear
            // 
            this.txtInfoDeathYear.CausesValidation = false;
            this.txtInfoDeathYear.Location = new System.Drawing.Point(103, 315);
            this.txtInfoDeathYear.MaxLength = 4;
            this.txtInfoDeathYear.Name = "txtInfoDeathYear";
            this.txtInfoDeathYear.Size = new System.Drawing.Size(74, 20);
            this.txtInfoDeathYear.TabIndex = 14;
            this.txtInfoDeathYear.Visible = false;
            // 
            // cbInfoLiving
            // 
            this.cbInfoLiving.AutoSize = true;
            this.cbInfoLiving.CausesValidation = false;
            this.cbInfoLiving.Checked = true;
            this.cbInfoLiving.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbInfoLiving.Location = new System.Drawing.Point(103, 291);
            this.cbInfoLiving.Name = "cbInfoLiving";
            this.cbInfoLiving.Size = new System.Drawing.Size(100, 17);
            this.cbInfoLiving.TabIndex = 12;
            this.cbInfoLiving.Text = "Person is Living";
            this.cbInfoLiving.UseVisualStyleBackColor = true;
            this.cbInfoLiving.CheckedChanged += new System.EventHandler(this.cbInfoLiving_CheckedChanged);
            // 
            // btnInfoSave
            // 
            this.btnInfoSave.ForeColor = System.Drawing.Color.Green;
            this.btnInfoSave.Location = new System.Drawing.Point(40, 341);
            this.btnInfoSave.Name = "btnInfoSave";
            this.btnInfoSave.Size = new System.Drawing.Size(203, 23);
            this.btnInfoSave.TabIndex = 11;
            this.btnInfoSave.Text = "Save Person";
            this.btnInfoSave.UseVisualStyleBackColor = true;
            this.btnInfoSave.Click += new System.EventHandler(this.btnInfoSave_Click);
            // 
            // lblInfoCond
            // 
            this.lblInfoCond.AutoSize = true;
            this.lblInfoCond.CausesValidation = false;
            this.lblInfoCond.Location = new System.Drawing.Point(38, 145);
            this.lblInfoCond.Name = "lblInfoCond";
            this.lblInfoCond.Size = new System.Drawing.Size(59, 13);
            this.lblInfoCond.TabIndex = 10;
            this.lblInfoCond.Text = "Conditions:";
            // 
            // clbInfoCond
            // 
            this.clbInfoCond.CausesValidation = false;
            this.clbInfoCond.FormattingEnabled = true;
            this.clbInfoCond.HorizontalScrollbar = true;
            this.clbInfoCond.Items.AddRange(new object[] {
            "Drug or Alcohol Abuse",
            "Suspected Abuse",
            "In Recovery from Drug or Alcohol Abuse",
            "Serious Mental or Physical problem",
            "Drug/Alcohol Abuse and Physical or Mental problem"});
            this.clbInfoCond.Location = new System.Drawing.Point(103, 145);
            this.clbInfoCond.Name = "clbInfoCond";
            this.clbInfoCond.Size = new System.Drawing.Size(120, 139);
            this.clbInfoCond.TabIndex = 9;
            // 
            // lblInfoBirthYear
            // 
            this.lblInfoBirthYear.AutoSize = true;
            this.lblInfoBirthYear.CausesValidation = false;
            this.lblInfoBirthYear.Location = new System.Drawing.Point(41, 121);
            this.lblInfoBirthYear.Name = "lblInfoBirthYear";
            this.lblInfoBirthYear.Size = new System.Drawing.Size(56, 13);
            this.lblInfoBirthYear.TabIndex = 8;
            this.lblInfoBirthYear.Text = "Birth Year:";
            // 
            // txtInfoBirthYear
            // 
            this.txtInfoBirthYear.CausesValidation = false;
            this.txtInfoBirthYear.Location = new System.Drawing.Point(103, 117);
            this.txtInfoBirthYear.MaxLength = 4;
            this.txtInfoBirthYear.Name = "txtInfoBirthYear";
            this.txtInfoBirthYear.Size = new System.Drawing.Size(74, 20);
            this.txtInfoBirthYear.TabIndex = 7;
            // 
            // lblInfoGender
            // 
            this.lblInfoGender.AutoSize = true;
            this.lblInfoGender.CausesValidation = false;
            this.lblInfoGender.Location = new System.Drawing.Point(52, 93);
            this.lblInfoGender.Name = "lblInfoGender";
            this.lblInfoGender.Size = new System.Drawing.Size(45, 13);
            this.lblInfoGender.TabIndex = 6;
            this.lblInfoGender.Text = "Gender:";
            // 
            // cbInfoGender
            // 
            this.cbInfoGender.CausesValidation = false;
            this.cbInfoGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInfoGender.FormattingEnabled = true;
            this.cbInfoGender.Items.AddRange(new object[] {
            "Male",
            "Female",
            "Transgender Male",
            "Bisexual Male",
            "Gay Male",
            "Transgender Female",
            "Bisexual Female",
            "Lesbian Female"});
            this.cbInfoGender.Location = new System.Drawing.Point(103, 90);
            this.cbInfoGender.Name = "cbInfoGender";
            this.cbInfoGender.Size = new System.Drawing.Size(140, 21);
            this.cbInfoGender.TabIndex = 5;
            // 
            // lblInfoLName
            // 
            this.lblInfoLName.AutoSize = true;
            this.lblInfoLName.CausesValidation = false;
            this.lblInfoLName.Location = new System.Drawing.Point(36, 67);
            this.lblInfoLName.Name = "lblInfoLName";
            this.lblInfoLName.Size = new System.Drawing.Size(61, 13);
            this.lblInfoLName.TabIndex = 4;
            this.lblInfoLName.Text = "Last Name:";
            // 
            // lblInfoFName
            // 
            this.lblInfoFName.AutoSize = true;
            this.lblInfoFName.CausesValidation = false;
            this.lblInfoFName.Location = new System.Drawing.Point(37, 41);
            this.lblInfoFName.Name = "lblInfoFName";
            this.lblInfoFName.Size = new System.Drawing.Size(60, 13);
            this.lblInfoFName.TabIndex = 3;
            this.lblInfoFName.Text = "First Name:";
            // 
            // txtInfoLName
            // 
            this.txtInfoLName.BackColor = System.Drawing.Color.GhostWhite;
            this.txtInfoLName.CausesValidation = false;
            this.txtInfoLName.Location = new System.Drawing.Point(103, 64);
            this.txtInfoLName.Name = "txtInfoLName";
            this.txtInfoLName.Size = new System.Drawing.Size(140, 20);
            this.txtInfoLName.TabIndex = 2;
            this.txtInfoLName.Tag = "";
            // 
            // txtInfoFName
            // 
            this.txtInfoFName.BackColor = System.Drawing.Color.GhostWhite;
            this.txtInfoFName.CausesValidation = false;
            this.txtInfoFName.Location = new System.Drawing.Point(103, 38);
            this.txtInfoFName.Name = "txtInfoFName";
            this.txtInfoFName.Size = new System.Drawing.Size(140, 20);
            this.txtInfoFName.TabIndex = 1;
            // 
            // lblInfoName
            // 
            this.lblInfoName.AutoSize = true;
            this.lblInfoName.CausesValidation = false;
            this.lblInfoName.Location = new System.Drawing.Point(100, 11);
            this.lblInfoName.Name = "lblInfoName";
            this.lblInfoName.Size = new System.Drawing.Size(85, 13);
            this.lblInfoName.TabIndex = 0;
            this.lblInfoName.Text = "Selected Person";
            // 
            // txtAddNotes
            // 
            this.txtAddNotes.AcceptsReturn = true;
            this.txtAddNotes.BackColor = System.Drawing.Color.Honeydew;
            this.txtAddNotes.CausesValidation = false;
            this.txtAddNotes.Location = new System.Drawing.Point(12, 672);
            this.txtAddNotes.Multiline = true;
            this.txtAddNotes.Name = "txtAddNotes";
            this.txtAddNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAddNotes.Size = new System.Drawing.Size(803, 90);
            this.txtAddNotes.TabIndex = 6;
            this.txtAddNotes.WordWrap = false;
            // 
            // lblAddNotes
            // 
            this.lblAddNotes.AutoSize = true;
            this.lblAddNotes.CausesValidation = false;
            this.lblAddNotes.Location = new System.Drawing.Point(12, 656);
            this.lblAddNotes.Name = "lblAddNotes";
            this.lblAddNotes.Size = new System.Drawing.Size(87, 13);
            this.lblAddNotes.TabIndex = 7;
            this.lblAddNotes.Text = "Additional Notes:";
            // 
            // vScrollBar2
            // 
            this.vScrollBar2.Location = new System.Drawing.Point(785, 0);
            this.vScrollBar2.Name = "vScrollBar2";
            this.vScrollBar2.Size = new System.Drawing.Size(15, 586);
            this.vScrollBar2.TabIndex = 3;
            // 
            // hScrollBar2
            // 
            this.hScrollBar2.Location = new System.Drawing.Point(0, 586);
            this.hScrollBar2.Name = "hScrollBar2";
            this.hScrollBar2.Size = new System.Drawing.Size(785, 15);
            this.hScrollBar2.TabIndex = 4;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            // 
            // pnlInfoRelation
            // 
            this.pnlInfoRelation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlInfoRelation.BackColor = System.Drawing.Color.LemonChiffon;
            this.pnlInfoRelation.Controls.Add(this.cbInfoRelationNewPersonFrom);
            this.pnlInfoRelation.Controls.Add(this.cbInfoRelationNewPersonTo);
            this.pnlInfoRelation.Controls.Add(this.lblInfoRelationNameLabel);
            this.pnlInfoRelation.Controls.Add(this.lblInfoRelationName);
            this.pnlInfoRelation.Controls.Add(this.btnInfoRelationSave);
            this.pnlInfoRelation.Controls.Add(this.btnInfoRelationRemove);
            this.pnlInfoRelation.Controls.Add(this.btnInfoRelationClose);
            this.pnlInfoRelation.Controls.Add(this.lblInfoRelationPartnerType);
            this.pnlInfoRelation.Controls.Add(this.cbInfoRelationPartnerType);
            this.pnlInfoRelation.Controls.Add(this.lblInfoRelationBiology);
            this.pnlInfoRelation.Controls.Add(this.cbInfoRelationBiology);
            this.pnlInfoRelation.Controls.Add(this.lblInfoRelationTwins);
            this.pnlInfoRelation.Controls.Add(this.cbInfoRelationTwins);
            this.pnlInfoRelation.Controls.Add(this.cbInfoRelationType);
            this.pnlInfoRelation.Controls.Add(this.lblInfoRelationType);
            this.pnlInfoRelation.Controls.Add(this.lblInfoRelationPersonToLabel);
            this.pnlInfoRelation.Controls.Add(this.lblInfoRelationPersonTo);
            this.pnlInfoRelation.Controls.Add(this.lblInfoRelationPersonFromLabel);
            this.pnlInfoRelation.Controls.Add(this.lblInfoRelationPersonFrom);
            this.pnlInfoRelation.Controls.Add(this.lblInfoRelation);
            this.pnlInfoRelation.Location = new System.Drawing.Point(821, 45);
            this.pnlInfoRelation.Name = "pnlInfoRelation";
            this.pnlInfoRelation.Size = new System.Drawing.Size(262, 603);
            this.pnlInfoRelation.TabIndex = 26;
            this.pnlInfoRelation.Visible = false;
            this.pnlInfoRelation.VisibleChanged += new System.EventHandler(this.pnl_VisibleChanged);
            // 
            // cbInfoRelationNewPersonFrom
            // 
            this.cbInfoRelationNewPersonFrom.CausesValidation = false;
            this.cbInfoRelationNewPersonFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInfoRelationNewPersonFrom.FormattingEnabled = true;
            this.cbInfoRelationNewPersonFrom.Location = new System.Drawing.Point(93, 39);
            this.cbInfoRelationNewPersonFrom.Name = "cbInfoRelationNewPersonFrom";
            this.cbInfoRelationNewPersonFrom.Size = new System.Drawing.Size(121, 21);
            this.cbInfoRelationNewPersonFrom.TabIndex = 21;
            this.cbInfoRelationNewPersonFrom.Visible = false;
            this.cbInfoRelationNewPersonFrom.SelectedIndexChanged += new System.EventHandler(this.cbInfoRelationNewPersonFrom_SelectedIndexChanged);
            // 
            // cbInfoRelationNewPersonTo
            // 
            this.cbInfoRelationNewPersonTo.CausesValidation = false;
            this.cbInfoRelationNewPersonTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInfoRelationNewPersonTo.FormattingEnabled = true;
            this.cbInfoRelationNewPersonTo.Location = new System.Drawing.Point(93, 66);
            this.cbInfoRelationNewPersonTo.Name = "cbInfoRelationNewPersonTo";
            this.cbInfoRelationNewPersonTo.Size = new System.Drawing.Size(121, 21);
            this.cbInfoRelationNewPersonTo.TabIndex = 20;
            this.cbInfoRelationNewPersonTo.Visible = false;
            // 
            // lblInfoRelationNameLabel
            // 
            this.lblInfoRelationNameLabel.AutoSize = true;
            this.lblInfoRelationNameLabel.CausesValidation = false;
            this.lblInfoRelationNameLabel.Location = new System.Drawing.Point(5, 84);
            this.lblInfoRelationNameLabel.Name = "lblInfoRelationNameLabel";
            this.lblInfoRelationNameLabel.Size = new System.Drawing.Size(83, 13);
            this.lblInfoRelationNameLabel.TabIndex = 19;
            this.lblInfoRelationNameLabel.Text = "Relation Name: ";
            // 
            // lblInfoRelationName
            // 
            this.lblInfoRelationName.AutoSize = true;
            this.lblInfoRelationName.CausesValidation = false;
            this.lblInfoRelationName.Location = new System.Drawing.Point(94, 84);
            this.lblInfoRelationName.Name = "lblInfoRelationName";
            this.lblInfoRelationName.Size = new System.Drawing.Size(0, 13);
            this.lblInfoRelationName.TabIndex = 18;
            // 
            // btnInfoRelationSave
            // 
            this.btnInfoRelationSave.AllowDrop = true;
            this.btnInfoRelationSave.ForeColor = System.Drawing.Color.Green;
            this.btnInfoRelationSave.Location = new System.Drawing.Point(94, 339);
            this.btnInfoRelationSave.Name = "btnInfoRelationSave";
            this.btnInfoRelationSave.Size = new System.Drawing.Size(120, 23);
            this.btnInfoRelationSave.TabIndex = 17;
            this.btnInfoRelationSave.Text = "Save Changes";
            this.btnInfoRelationSave.UseVisualStyleBackColor = true;
            this.btnInfoRelationSave.Click += new System.EventHandler(this.btnInfoRelationSave_Click);
            // 
            // btnInfoRelationRemove
            // 
            this.btnInfoRelationRemove.BackColor = System.Drawing.Color.Transparent;
            this.btnInfoRelationRemove.ForeColor = System.Drawing.Color.Red;
            this.btnInfoRelationRemove.Location = new System.Drawing.Point(94, 397);
            this.btnInfoRelationRemove.Name = "btnInfoRelationRemove";
            this.btnInfoRelationRemove.Size = new System.Drawing.Size(120, 23);
            this.btnInfoRelationRemove.TabIndex = 16;
            this.btnInfoRelationRemove.Text = "Remove Relation";
            this.btnInfoRelationRemove.UseVisualStyleBackColor = false;
            this.btnInfoRelationRemove.Click += new System.EventHandler(this.btnInfoRelationRemove_Click);
            // 
            // btnInfoRelationClose
            // 
            this.btnInfoRelationClose.Location = new System.Drawing.Point(94, 368);
            this.btnInfoRelationClose.Name = "btnInfoRelationClose";
            this.btnInfoRelationClose.Size = new System.Drawing.Size(120, 23);
            this.btnInfoRelationClose.TabIndex = 15;
            this.btnInfoRelationClose.Text = "Close Relation";
            this.btnInfoRelationClose.UseVisualStyleBackColor = true;
            this.btnInfoRelationClose.Click += new System.EventHandler(this.btnInfoRelationClose_Click);
            // 
            // lblInfoRelationPartnerType
            // 
            this.lblInfoRelationPartnerType.AutoSize = true;
            this.lblInfoRelationPartnerType.CausesValidation = false;
            this.lblInfoRelationPartnerType.Location = new System.Drawing.Point(14, 224);
            this.lblInfoRelationPartnerType.Name = "lblInfoRelationPartnerType";
            this.lblInfoRelationPartnerType.Size = new System.Drawing.Size(74, 13);
            this.lblInfoRelationPartnerType.TabIndex = 14;
            this.lblInfoRelationPartnerType.Text = "Partner Type: ";
            // 
            // cbInfoRelationPartnerType
            // 
            this.cbInfoRelationPartnerType.CausesValidation = false;
            this.cbInfoRelationPartnerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInfoRelationPartnerType.FormattingEnabled = true;
            this.cbInfoRelationPartnerType.Items.AddRange(new object[] {
            "Marriage",
            "Living Together or Affair",
            "Marital Separation",
            "Divorce",
            "Back together after Divorce"});
            this.cbInfoRelationPartnerType.Location = new System.Drawing.Point(94, 221);
            this.cbInfoRelationPartnerType.Name = "cbInfoRelationPartnerType";
            this.cbInfoRelationPartnerType.Size = new System.Drawing.Size(121, 21);
            this.cbInfoRelationPartnerType.TabIndex = 13;
            // 
            // lblInfoRelationBiology
            // 
            this.lblInfoRelationBiology.AutoSize = true;
            this.lblInfoRelationBiology.CausesValidation = false;
            this.lblInfoRelationBiology.Location = new System.Drawing.Point(41, 168);
            this.lblInfoRelationBiology.Name = "lblInfoRelationBiology";
            this.lblInfoRelationBiology.Size = new System.Drawing.Size(47, 13);
            this.lblInfoRelationBiology.TabIndex = 12;
            this.lblInfoRelationBiology.Text = "Biology: ";
            // 
            // cbInfoRelationBiology
            // 
            this.cbInfoRelationBiology.CausesValidation = false;
            this.cbInfoRelationBiology.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInfoRelationBiology.FormattingEnabled = true;
            this.cbInfoRelationBiology.Items.AddRange(new object[] {
            "Biological",
            "Foster",
            "Adopted"});
            this.cbInfoRelationBiology.Location = new System.Drawing.Point(94, 165);
            this.cbInfoRelationBiology.Name = "cbInfoRelationBiology";
            this.cbInfoRelationBiology.Size = new System.Drawing.Size(121, 21);
            this.cbInfoRelationBiology.TabIndex = 9;
            // 
            // lblInfoRelationTwins
            // 
            this.lblInfoRelationTwins.AutoSize = true;
            this.lblInfoRelationTwins.CausesValidation = false;
            this.lblInfoRelationTwins.Location = new System.Drawing.Point(47, 140);
            this.lblInfoRelationTwins.Name = "lblInfoRelationTwins";
            this.lblInfoRelationTwins.Size = new System.Drawing.Size(41, 13);
            this.lblInfoRelationTwins.TabIndex = 8;
            this.lblInfoRelationTwins.Text = "Twins: ";
            // 
            // cbInfoRelationTwins
            // 
            this.cbInfoRelationTwins.CausesValidation = false;
            this.cbInfoRelationTwins.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInfoRelationTwins.FormattingEnabled = true;
            this.cbInfoRelationTwins.Items.AddRange(new object[] {
            "Not Twins",
            "Fraternal Twins",
            "Identical Twins"});
            this.cbInfoRelationTwins.Location = new System.Drawing.Point(94, 137);
            this.cbInfoRelationTwins.Name = "cbInfoRelationTwins";
            this.cbInfoRelationTwins.Size = new System.Drawing.Size(121, 21);
            this.cbInfoRelationTwins.TabIndex = 7;
            // 
            // cbInfoRelationType
            // 
            this.cbInfoRelationType.CausesValidation = false;
            this.cbInfoRelationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInfoRelationType.FormattingEnabled = true;
            this.cbInfoRelationType.Items.AddRange(new object[] {
            "Sibling",
            "Child",
            "Parent",
            "Partner"});
            this.cbInfoRelationType.Location = new System.Drawing.Point(94, 109);
            this.cbInfoRelationType.Name = "cbInfoRelationType";
            this.cbInfoRelationType.Size = new System.Drawing.Size(121, 21);
            this.cbInfoRelationType.TabIndex = 6;
            this.cbInfoRelationType.SelectedIndexChanged += new System.EventHandler(this.cbInfoRelationType_SelectedIndexChanged);
            // 
            // lblInfoRelationType
            // 
            this.lblInfoRelationType.AutoSize = true;
            this.lblInfoRelationType.CausesValidation = false;
            this.lblInfoRelationType.Location = new System.Drawing.Point(9, 112);
            this.lblInfoRelationType.Name = "lblInfoRelationType";
            this.lblInfoRelationType.Size = new System.Drawing.Size(79, 13);
            this.lblInfoRelationType.TabIndex = 5;
            this.lblInfoRelationType.Text = "Relation Type: ";
            // 
            // lblInfoRelationPersonToLabel
            // 
            this.lblInfoRelationPersonToLabel.AutoSize = true;
            this.lblInfoRelationPersonToLabel.CausesValidation = false;
            this.lblInfoRelationPersonToLabel.Location = new System.Drawing.Point(26, 62);
            this.lblInfoRelationPersonToLabel.Name = "lblInfoRelationPersonToLabel";
            this.lblInfoRelationPersonToLabel.Size = new System.Drawing.Size(62, 13);
            this.lblInfoRelationPersonToLabel.TabIndex = 4;
            this.lblInfoRelationPersonToLabel.Text = "Person To: ";
            // 
            // lblInfoRelationPersonTo
            // 
            this.lblInfoRelationPersonTo.AutoSize = true;
            this.lblInfoRelationPersonTo.CausesValidation = false;
            this.lblInfoRelationPersonTo.Location = new System.Drawing.Point(94, 62);
            this.lblInfoRelationPersonTo.Name = "lblInfoRelationPersonTo";
            this.lblInfoRelationPersonTo.Size = new System.Drawing.Size(0, 13);
            this.lblInfoRelationPersonTo.TabIndex = 3;
            // 
            // lblInfoRelationPersonFromLabel
            // 
            this.lblInfoRelationPersonFromLabel.AutoSize = true;
            this.lblInfoRelationPersonFromLabel.CausesValidation = false;
            this.lblInfoRelationPersonFromLabel.Location = new System.Drawing.Point(16, 41);
            this.lblInfoRelationPersonFromLabel.Name = "lblInfoRelationPersonFromLabel";
            this.lblInfoRelationPersonFromLabel.Size = new System.Drawing.Size(72, 13);
            this.lblInfoRelationPersonFromLabel.TabIndex = 2;
            this.lblInfoRelationPersonFromLabel.Text = "Person From: ";
            // 
            // lblInfoRelationPersonFrom
            // 
            this.lblInfoRelationPersonFrom.AutoSize = true;
            this.lblInfoRelationPersonFrom.CausesValidation = false;
            this.lblInfoRelationPersonFrom.Location = new System.Drawing.Point(94, 41);
            this.lblInfoRelationPersonFrom.Name = "lblInfoRelationPersonFrom";
            this.lblInfoRelationPersonFrom.Size = new System.Drawing.Size(0, 13);
            this.lblInfoRelationPersonFrom.TabIndex = 1;
            // 
            // lblInfoRelation
            // 
            this.lblInfoRelation.AutoSize = true;
            this.lblInfoRelation.CausesValidation = false;
            this.lblInfoRelation.Location = new System.Drawing.Point(91, 11);
            this.lblInfoRelation.Name = "lblInfoRelation";
            this.lblInfoRelation.Size = new System.Drawing.Size(101, 13);
            this.lblInfoRelation.TabIndex = 0;
            this.lblInfoRelation.Text = "Relation Information";
            // 
            // lblSelectedTool
            // 
            this.lblSelectedTool.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelectedTool.AutoSize = true;
            this.lblSelectedTool.CausesValidation = false;
            this.lblSelectedTool.Location = new System.Drawing.Point(847, 24);
            this.lblSelectedTool.Name = "lblSelectedTool";
            this.lblSelectedTool.Size = new System.Drawing.Size(0, 13);
            this.lblSelectedTool.TabIndex = 27;
            this.lblSelectedTool.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSelectedColor
            // 
            this.lblSelectedColor.AutoSize = true;
            this.lblSelectedColor.ForeColor = System.Drawing.Color.Black;
            this.lblSelectedColor.Location = new System.Drawing.Point(9, 5);
            this.lblSelectedColor.Name = "lblSelectedColor";
            this.lblSelectedColor.Size = new System.Drawing.Size(34, 13);
            this.lblSelectedColor.TabIndex = 28;
            this.lblSelectedColor.Text = "Black";
            // 
            // txtDiName
            // 
            this.txtDiName.CausesValidation = false;
            this.txtDiName.Location = new System.Drawing.Point(101, 2);
            this.txtDiName.Name = "txtDiName";
            this.txtDiName.Size = new System.Drawing.Size(155, 20);
            this.txtDiName.TabIndex = 29;
            // 
            // btnDiName
            // 
            this.btnDiName.Location = new System.Drawing.Point(262, 1);
            this.btnDiName.Name = "btnDiName";
            this.btnDiName.Size = new System.Drawing.Size(115, 21);
            this.btnDiName.TabIndex = 30;
            this.btnDiName.Text = "Save Diagram Name";
            this.btnDiName.UseVisualStyleBackColor = true;
            this.btnDiName.Click += new System.EventHandler(this.btnDiName_Click);
            // 
            // tbZoom
            // 
            this.tbZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbZoom.Cursor = System.Windows.Forms.Cursors.Default;
            this.tbZoom.Location = new System.Drawing.Point(827, 672);
            this.tbZoom.Maximum = 4;
            this.tbZoom.Name = "tbZoom";
            this.tbZoom.Size = new System.Drawing.Size(262, 45);
            this.tbZoom.TabIndex = 31;
            this.tbZoom.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.tbZoom.Value = 2;
            this.tbZoom.ValueChanged += new System.EventHandler(this.tbZoom_ValueChanged);
            // 
            // lblTBZoom
            // 
            this.lblTBZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTBZoom.AutoSize = true;
            this.lblTBZoom.CausesValidation = false;
            this.lblTBZoom.Location = new System.Drawing.Point(920, 656);
            this.lblTBZoom.Name = "lblTBZoom";
            this.lblTBZoom.Size = new System.Drawing.Size(78, 13);
            this.lblTBZoom.TabIndex = 32;
            this.lblTBZoom.Text = "-   Icon Size   +";
            // 
            // pnlNone
            // 
            this.pnlNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlNone.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlNone.CausesValidation = false;
            this.pnlNone.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlNone.Location = new System.Drawing.Point(821, 45);
            this.pnlNone.Name = "pnlNone";
            this.pnlNone.Size = new System.Drawing.Size(265, 605);
            this.pnlNone.TabIndex = 33;
            // 
            // pnlViewAll
            // 
            this.pnlViewAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlViewAll.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.pnlViewAll.Controls.Add(this.btnViewAllEdit);
            this.pnlViewAll.Controls.Add(this.lbViewAllList);
            this.pnlViewAll.Controls.Add(this.lblViewAllSelect);
            this.pnlViewAll.Controls.Add(this.cbViewAllSelect);
            this.pnlViewAll.Controls.Add(this.lblViewAll);
            this.pnlViewAll.Location = new System.Drawing.Point(821, 48);
            this.pnlViewAll.Name = "pnlViewAll";
            this.pnlViewAll.Size = new System.Drawing.Size(265, 602);
            this.pnlViewAll.TabIndex = 0;
            this.pnlViewAll.Visible = false;
            this.pnlViewAll.VisibleChanged += new System.EventHandler(this.pnl_VisibleChanged);
            // 
            // btnViewAllEdit
            // 
            this.btnViewAllEdit.Location = new System.Drawing.Point(29, 546);
            this.btnViewAllEdit.Name = "btnViewAllEdit";
            this.btnViewAllEdit.Size = new System.Drawing.Size(208, 23);
            this.btnViewAllEdit.TabIndex = 4;
            this.btnViewAllEdit.Text = "Edit Selected";
            this.btnViewAllEdit.UseVisualStyleBackColor = true;
            this.btnViewAllEdit.Click += new System.EventHandler(this.btnViewAllEdit_Click);
            // 
            // lbViewAllList
            // 
            this.lbViewAllList.CausesValidation = false;
            this.lbViewAllList.FormattingEnabled = true;
            this.lbViewAllList.Location = new System.Drawing.Point(29, 94);
            this.lbViewAllList.Name = "lbViewAllList";
            this.lbViewAllList.Size = new System.Drawing.Size(207, 446);
            this.lbViewAllList.TabIndex = 3;
            // 
            // lblViewAllSelect
            // 
            this.lblViewAllSelect.AutoSize = true;
            this.lblViewAllSelect.CausesValidation = false;
            this.lblViewAllSelect.Location = new System.Drawing.Point(17, 54);
            this.lblViewAllSelect.Name = "lblViewAllSelect";
            this.lblViewAllSelect.Size = new System.Drawing.Size(70, 13);
            this.lblViewAllSelect.TabIndex = 2;
            this.lblViewAllSelect.Text = "Select Type: ";
            // 
            // cbViewAllSelect
            // 
            this.cbViewAllSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbViewAllSelect.FormattingEnabled = true;
            this.cbViewAllSelect.Items.AddRange(new object[] {
            "People",
            "Relations",
            "Emotional Relations"});
            this.cbViewAllSelect.Location = new System.Drawing.Point(93, 50);
            this.cbViewAllSelect.Name = "cbViewAllSelect";
            this.cbViewAllSelect.Size = new System.Drawing.Size(144, 21);
            this.cbViewAllSelect.TabIndex = 1;
            this.cbViewAllSelect.SelectedIndexChanged += new System.EventHandler(this.cbViewAllSelect_SelectedIndexChanged);
            // 
            // lblViewAll
            // 
            this.lblViewAll.AutoSize = true;
            this.lblViewAll.CausesValidation = false;
            this.lblViewAll.Location = new System.Drawing.Point(109, 11);
            this.lblViewAll.Name = "lblViewAll";
            this.lblViewAll.Size = new System.Drawing.Size(44, 13);
            this.lblViewAll.TabIndex = 0;
            this.lblViewAll.Text = "View All";
            // 
            // trackBarOpacity
            // 
            this.trackBarOpacity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBarOpacity.Cursor = System.Windows.Forms.Cursors.Default;
            this.trackBarOpacity.Location = new System.Drawing.Point(827, 717);
            this.trackBarOpacity.Maximum = 4;
            this.trackBarOpacity.Name = "trackBarOpacity";
            this.trackBarOpacity.Size = new System.Drawing.Size(262, 45);
            this.trackBarOpacity.TabIndex = 34;
            this.trackBarOpacity.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.trackBarOpacity.Value = 2;
            this.trackBarOpacity.Visible = false;
            this.trackBarOpacity.ValueChanged += new System.EventHandler(this.trackBarOpacity_ValueChanged);
            // 
            // lblOpacity
            // 
            this.lblOpacity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOpacity.AutoSize = true;
            this.lblOpacity.CausesValidation = false;
            this.lblOpacity.Location = new System.Drawing.Point(930, 749);
            this.lblOpacity.Name = "lblOpacity";
            this.lblOpacity.Size = new System.Drawing.Size(64, 13);
            this.lblOpacity.TabIndex = 35;
            this.lblOpacity.Text = "-  Opacity  +";
            this.lblOpacity.Visible = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1098, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // pnlNewEmotionalRelation
            // 
            this.pnlNewEmotionalRelation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlNewEmotionalRelation.BackColor = System.Drawing.Color.PaleGreen;
            this.pnlNewEmotionalRelation.Controls.Add(this.btnNewEmotionalRelationSave);
            this.pnlNewEmotionalRelation.Controls.Add(this.lblNewEmotionalRelationType);
            this.pnlNewEmotionalRelation.Controls.Add(this.cbNewEmotionalRelationType);
            this.pnlNewEmotionalRelation.Controls.Add(this.lblNewEmotionalRelationPersonTo);
            this.pnlNewEmotionalRelation.Controls.Add(this.lblNewEmotionalRelationPersonFrom);
            this.pnlNewEmotionalRelation.Controls.Add(this.cbNewEmotionalRelationPersonTo);
            this.pnlNewEmotionalRelation.Controls.Add(this.cbNewEmotionalRelationPersonFrom);
            this.pnlNewEmotionalRelation.Controls.Add(this.lblNewEmotionalRelation);
            this.pnlNewEmotionalRelation.Location = new System.Drawing.Point(821, 48);
            this.pnlNewEmotionalRelation.Name = "pnlNewEmotionalRelation";
            this.pnlNewEmotionalRelation.Size = new System.Drawing.Size(265, 602);
            this.pnlNewEmotionalRelation.TabIndex = 3;
            this.pnlNewEmotionalRelation.Visible = false;
            this.pnlNewEmotionalRelation.VisibleChanged += new System.EventHandler(this.pnl_VisibleChanged);
            // 
            // btnNewEmotionalRelationSave
            // 
            this.btnNewEmotionalRelationSave.Location = new System.Drawing.Point(29, 288);
            this.btnNewEmotionalRelationSave.Name = "btnNewEmotionalRelationSave";
            this.btnNewEmotionalRelationSave.Size = new System.Drawing.Size(208, 23);
            this.btnNewEmotionalRelationSave.TabIndex = 7;
            this.btnNewEmotionalRelationSave.Text = "Save New Relation";
            this.btnNewEmotionalRelationSave.UseVisualStyleBackColor = true;
            this.btnNewEmotionalRelationSave.Click += new System.EventHandler(this.btnNewEmotionalRelationSave_Click);
            // 
            // lblNewEmotionalRelationType
            // 
            this.lblNewEmotionalRelationType.AutoSize = true;
            this.lblNewEmotionalRelationType.CausesValidation = false;
            this.lblNewEmotionalRelationType.Location = new System.Drawing.Point(63, 109);
            this.lblNewEmotionalRelationType.Name = "lblNewEmotionalRelationType";
            this.lblNewEmotionalRelationType.Size = new System.Drawing.Size(37, 13);
            this.lblNewEmotionalRelationType.TabIndex = 6;
            this.lblNewEmotionalRelationType.Text = "Type: ";
            // 
            // cbNewEmotionalRelationType
            // 
            this.cbNewEmotionalRelationType.CausesValidation = false;
            this.cbNewEmotionalRelationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNewEmotionalRelationType.FormattingEnabled = true;
            this.cbNewEmotionalRelationType.Items.AddRange(new object[] {
            "Positive",
            "Distant",
            "Close",
            "Close-Hostile",
            "Focused On",
            "Fused",
            "Hostile",
            "Hostile Directed",
            "Fused Hostile",
            "Cutoff",
            "Abuse (Physical or Sexual)"});
            this.cbNewEmotionalRelationType.Location = new System.Drawing.Point(106, 105);
            this.cbNewEmotionalRelationType.Name = "cbNewEmotionalRelationType";
            this.cbNewEmotionalRelationType.Size = new System.Drawing.Size(131, 21);
            this.cbNewEmotionalRelationType.TabIndex = 5;
            // 
            // lblNewEmotionalRelationPersonTo
            // 
            this.lblNewEmotionalRelationPersonTo.AutoSize = true;
            this.lblNewEmotionalRelationPersonTo.CausesValidation = false;
            this.lblNewEmotionalRelationPersonTo.Location = new System.Drawing.Point(38, 81);
            this.lblNewEmotionalRelationPersonTo.Name = "lblNewEmotionalRelationPersonTo";
            this.lblNewEmotionalRelationPersonTo.Size = new System.Drawing.Size(62, 13);
            this.lblNewEmotionalRelationPersonTo.TabIndex = 4;
            this.lblNewEmotionalRelationPersonTo.Text = "Person To: ";
            // 
            // lblNewEmotionalRelationPersonFrom
            // 
            this.lblNewEmotionalRelationPersonFrom.AutoSize = true;
            this.lblNewEmotionalRelationPersonFrom.CausesValidation = false;
            this.lblNewEmotionalRelationPersonFrom.Location = new System.Drawing.Point(28, 53);
            this.lblNewEmotionalRelationPersonFrom.Name = "lblNewEmotionalRelationPersonFrom";
            this.lblNewEmotionalRelationPersonFrom.Size = new System.Drawing.Size(72, 13);
            this.lblNewEmotionalRelationPersonFrom.TabIndex = 3;
            this.lblNewEmotionalRelationPersonFrom.Text = "Person From: ";
            // 
            // cbNewEmotionalRelationPersonTo
            // 
            this.cbNewEmotionalRelationPersonTo.CausesValidation = false;
            this.cbNewEmotionalRelationPersonTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNewEmotionalRelationPersonTo.FormattingEnabled = true;
            this.cbNewEmotionalRelationPersonTo.Location = new System.Drawing.Point(106, 78);
            this.cbNewEmotionalRelationPersonTo.Name = "cbNewEmotionalRelationPersonTo";
            this.cbNewEmotionalRelationPersonTo.Size = new System.Drawing.Size(131, 21);
            this.cbNewEmotionalRelationPersonTo.TabIndex = 2;
            // 
            // cbNewEmotionalRelationPersonFrom
            // 
            this.cbNewEmotionalRelationPersonFrom.CausesValidation = false;
            this.cbNewEmotionalRelationPersonFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNewEmotionalRelationPersonFrom.FormattingEnabled = true;
            this.cbNewEmotionalRelationPersonFrom.Location = new System.Drawing.Point(106, 50);
            this.cbNewEmotionalRelationPersonFrom.Name = "cbNewEmotionalRelationPersonFrom";
            this.cbNewEmotionalRelationPersonFrom.Size = new System.Drawing.Size(131, 21);
            this.cbNewEmotionalRelationPersonFrom.TabIndex = 1;
            this.cbNewEmotionalRelationPersonFrom.SelectedIndexChanged += new System.EventHandler(this.cbNewEmotionalRelationPersonFrom_SelectedIndexChanged);
            // 
            // lblNewEmotionalRelation
            // 
            this.lblNewEmotionalRelation.AutoSize = true;
            this.lblNewEmotionalRelation.CausesValidation = false;
            this.lblNewEmotionalRelation.Location = new System.Drawing.Point(65, 22);
            this.lblNewEmotionalRelation.Name = "lblNewEmotionalRelation";
            this.lblNewEmotionalRelation.Size = new System.Drawing.Size(142, 13);
            this.lblNewEmotionalRelation.TabIndex = 0;
            this.lblNewEmotionalRelation.Text = "Add New Emotional Relation";
            // 
            // pnlEditEmotionalRelation
            // 
            this.pnlEditEmotionalRelation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlEditEmotionalRelation.BackColor = System.Drawing.Color.LightSeaGreen;
            this.pnlEditEmotionalRelation.Controls.Add(this.lblEditEmotionalRelationPersonToText);
            this.pnlEditEmotionalRelation.Controls.Add(this.lblEditEmotionalRelationPersonFromText);
            this.pnlEditEmotionalRelation.Controls.Add(this.btnEditEmotionalRelationDelete);
            this.pnlEditEmotionalRelation.Controls.Add(this.btnEditEmotionalRelationSave);
            this.pnlEditEmotionalRelation.Controls.Add(this.lblEditEmotionalRelationType);
            this.pnlEditEmotionalRelation.Controls.Add(this.cbEditEmotionalRelationType);
            this.pnlEditEmotionalRelation.Controls.Add(this.lblEditEmotionalRelationPersonTo);
            this.pnlEditEmotionalRelation.Controls.Add(this.lblEditEmotionalRelationPersonFrom);
            this.pnlEditEmotionalRelation.Controls.Add(this.lblEditEmotionalRelationPick);
            this.pnlEditEmotionalRelation.Controls.Add(this.cbEditEmotionalRelationPick);
            this.pnlEditEmotionalRelation.Controls.Add(this.lblEditEmotionalRelation);
            this.pnlEditEmotionalRelation.Location = new System.Drawing.Point(821, 51);
            this.pnlEditEmotionalRelation.Name = "pnlEditEmotionalRelation";
            this.pnlEditEmotionalRelation.Size = new System.Drawing.Size(262, 597);
            this.pnlEditEmotionalRelation.TabIndex = 0;
            this.pnlEditEmotionalRelation.Visible = false;
            this.pnlEditEmotionalRelation.VisibleChanged += new System.EventHandler(this.pnl_VisibleChanged);
            // 
            // lblEditEmotionalRelationPersonToText
            // 
            this.lblEditEmotionalRelationPersonToText.AutoSize = true;
            this.lblEditEmotionalRelationPersonToText.CausesValidation = false;
            this.lblEditEmotionalRelationPersonToText.Location = new System.Drawing.Point(109, 106);
            this.lblEditEmotionalRelationPersonToText.Name = "lblEditEmotionalRelationPersonToText";
            this.lblEditEmotionalRelationPersonToText.Size = new System.Drawing.Size(60, 13);
            this.lblEditEmotionalRelationPersonToText.TabIndex = 12;
            this.lblEditEmotionalRelationPersonToText.Text = "{personTo}";
            // 
            // lblEditEmotionalRelationPersonFromText
            // 
            this.lblEditEmotionalRelationPersonFromText.AutoSize = true;
            this.lblEditEmotionalRelationPersonFromText.CausesValidation = false;
            this.lblEditEmotionalRelationPersonFromText.Location = new System.Drawing.Point(109, 78);
            this.lblEditEmotionalRelationPersonFromText.Name = "lblEditEmotionalRelationPersonFromText";
            this.lblEditEmotionalRelationPersonFromText.Size = new System.Drawing.Size(70, 13);
            this.lblEditEmotionalRelationPersonFromText.TabIndex = 11;
            this.lblEditEmotionalRelationPersonFromText.Text = "{personFrom}";
            // 
            // btnEditEmotionalRelationDelete
            // 
            this.btnEditEmotionalRelationDelete.ForeColor = System.Drawing.Color.Red;
            this.btnEditEmotionalRelationDelete.Location = new System.Drawing.Point(29, 315);
            this.btnEditEmotionalRelationDelete.Name = "btnEditEmotionalRelationDelete";
            this.btnEditEmotionalRelationDelete.Size = new System.Drawing.Size(208, 23);
            this.btnEditEmotionalRelationDelete.TabIndex = 10;
            this.btnEditEmotionalRelationDelete.Text = "Delete Relation";
            this.btnEditEmotionalRelationDelete.UseVisualStyleBackColor = true;
            this.btnEditEmotionalRelationDelete.Click += new System.EventHandler(this.btnEditEmotionalRelationDelete_Click);
            // 
            // btnEditEmotionalRelationSave
            // 
            this.btnEditEmotionalRelationSave.ForeColor = System.Drawing.Color.Green;
            this.btnEditEmotionalRelationSave.Location = new System.Drawing.Point(29, 288);
            this.btnEditEmotionalRelationSave.Name = "btnEditEmotionalRelationSave";
            this.btnEditEmotionalRelationSave.Size = new System.Drawing.Size(208, 23);
            this.btnEditEmotionalRelationSave.TabIndex = 9;
            this.btnEditEmotionalRelationSave.Text = "Save Changes";
            this.btnEditEmotionalRelationSave.UseVisualStyleBackColor = true;
            this.btnEditEmotionalRelationSave.Click += new System.EventHandler(this.btnEditEmotionalRelationSave_Click);
            // 
            // lblEditEmotionalRelationType
            // 
            this.lblEditEmotionalRelationType.AutoSize = true;
            this.lblEditEmotionalRelationType.CausesValidation = false;
            this.lblEditEmotionalRelationType.Location = new System.Drawing.Point(69, 132);
            this.lblEditEmotionalRelationType.Name = "lblEditEmotionalRelationType";
            this.lblEditEmotionalRelationType.Size = new System.Drawing.Size(37, 13);
            this.lblEditEmotionalRelationType.TabIndex = 8;
            this.lblEditEmotionalRelationType.Text = "Type: ";
            // 
            // cbEditEmotionalRelationType
            // 
            this.cbEditEmotionalRelationType.CausesValidation = false;
            this.cbEditEmotionalRelationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEditEmotionalRelationType.FormattingEnabled = true;
            this.cbEditEmotionalRelationType.Items.AddRange(new object[] {
            "Positive",
            "Distant",
            "Close",
            "Close-Hostile",
            "Focused On",
            "Fused",
            "Hostile",
            "Hostile Directed",
            "Fused Hostile",
            "Cutoff",
            "Abuse (Physical or Sexual)"});
            this.cbEditEmotionalRelationType.Location = new System.Drawing.Point(112, 129);
            this.cbEditEmotionalRelationType.Name = "cbEditEmotionalRelationType";
            this.cbEditEmotionalRelationType.Size = new System.Drawing.Size(125, 21);
            this.cbEditEmotionalRelationType.TabIndex = 7;
            // 
            // lblEditEmotionalRelationPersonTo
            // 
            this.lblEditEmotionalRelationPersonTo.AutoSize = true;
            this.lblEditEmotionalRelationPersonTo.CausesValidation = false;
            this.lblEditEmotionalRelationPersonTo.Location = new System.Drawing.Point(44, 106);
            this.lblEditEmotionalRelationPersonTo.Name = "lblEditEmotionalRelationPersonTo";
            this.lblEditEmotionalRelationPersonTo.Size = new System.Drawing.Size(62, 13);
            this.lblEditEmotionalRelationPersonTo.TabIndex = 6;
            this.lblEditEmotionalRelationPersonTo.Text = "Person To: ";
            // 
            // lblEditEmotionalRelationPersonFrom
            // 
            this.lblEditEmotionalRelationPersonFrom.AutoSize = true;
            this.lblEditEmotionalRelationPersonFrom.CausesValidation = false;
            this.lblEditEmotionalRelationPersonFrom.Location = new System.Drawing.Point(34, 78);
            this.lblEditEmotionalRelationPersonFrom.Name = "lblEditEmotionalRelationPersonFrom";
            this.lblEditEmotionalRelationPersonFrom.Size = new System.Drawing.Size(72, 13);
            this.lblEditEmotionalRelationPersonFrom.TabIndex = 4;
            this.lblEditEmotionalRelationPersonFrom.Text = "Person From: ";
            // 
            // lblEditEmotionalRelationPick
            // 
            this.lblEditEmotionalRelationPick.AutoSize = true;
            this.lblEditEmotionalRelationPick.CausesValidation = false;
            this.lblEditEmotionalRelationPick.Location = new System.Drawing.Point(54, 51);
            this.lblEditEmotionalRelationPick.Name = "lblEditEmotionalRelationPick";
            this.lblEditEmotionalRelationPick.Size = new System.Drawing.Size(52, 13);
            this.lblEditEmotionalRelationPick.TabIndex = 3;
            this.lblEditEmotionalRelationPick.Text = "Relation: ";
            // 
            // cbEditEmotionalRelationPick
            // 
            this.cbEditEmotionalRelationPick.CausesValidation = false;
            this.cbEditEmotionalRelationPick.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEditEmotionalRelationPick.FormattingEnabled = true;
            this.cbEditEmotionalRelationPick.Location = new System.Drawing.Point(112, 48);
            this.cbEditEmotionalRelationPick.Name = "cbEditEmotionalRelationPick";
            this.cbEditEmotionalRelationPick.Size = new System.Drawing.Size(125, 21);
            this.cbEditEmotionalRelationPick.TabIndex = 1;
            this.cbEditEmotionalRelationPick.SelectedIndexChanged += new System.EventHandler(this.cbEditEmotionalRelationPick_SelectedIndexChanged);
            // 
            // lblEditEmotionalRelation
            // 
            this.lblEditEmotionalRelation.AutoSize = true;
            this.lblEditEmotionalRelation.CausesValidation = false;
            this.lblEditEmotionalRelation.Location = new System.Drawing.Point(81, 17);
            this.lblEditEmotionalRelation.Name = "lblEditEmotionalRelation";
            this.lblEditEmotionalRelation.Size = new System.Drawing.Size(116, 13);
            this.lblEditEmotionalRelation.TabIndex = 0;
            this.lblEditEmotionalRelation.Text = "Edit Emotional Relation";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.CausesValidation = false;
            this.lblVersion.Location = new System.Drawing.Point(758, 656);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(60, 13);
            this.lblVersion.TabIndex = 36;
            this.lblVersion.Text = "{lblVersion}";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1098, 771);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblOpacity);
            this.Controls.Add(this.lblTBZoom);
            this.Controls.Add(this.tbZoom);
            this.Controls.Add(this.btnDiName);
            this.Controls.Add(this.txtDiName);
            this.Controls.Add(this.lblSelectedColor);
            this.Controls.Add(this.lblSelectedTool);
            this.Controls.Add(this.lblSelectedPerson);
            this.Controls.Add(this.lblAddNotes);
            this.Controls.Add(this.txtAddNotes);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.trackBarOpacity);
            this.Controls.Add(this.pnlNewEmotionalRelation);
            this.Controls.Add(this.pnlInfoRelation);
            this.Controls.Add(this.pnlEditEmotionalRelation);
            this.Controls.Add(this.pnlViewAll);
            this.Controls.Add(this.pnlNone);
            this.Controls.Add(this.pnlInfo);
            this.Controls.Add(this.pnlNew);
            this.Controls.Add(this.pnlPrg);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "Genogram";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlNew.ResumeLayout(false);
            this.pnlNew.PerformLayout();
            this.pnlPrg.ResumeLayout(false);
            this.pnlPrg.PerformLayout();
            this.pnlInfo.ResumeLayout(false);
            this.pnlInfo.PerformLayout();
            this.pnlInfoRelation.ResumeLayout(false);
            this.pnlInfoRelation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbZoom)).EndInit();
            this.pnlViewAll.ResumeLayout(false);
            this.pnlViewAll.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOpacity)).EndInit();
            this.pnlNewEmotionalRelation.ResumeLayout(false);
            this.pnlNewEmotionalRelation.PerformLayout();
            this.pnlEditEmotionalRelation.ResumeLayout(false);
            this.pnlEditEmotionalRelation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
