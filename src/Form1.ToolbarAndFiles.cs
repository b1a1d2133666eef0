/*
 * Handles the toolbar. Tool buttons toggle a shared mode value and their panel, colour buttons
 * rebuild pens and redraw, and the file buttons export the canvas as an image, print it across
 * tiled pages, or save and load the diagram as text. Ending a tool means resetting
 * lblSelectedTool, setting the button's BackColor to TransparencyKey, and setting mode to 0.
 * getSaveString writes the diagram name, then PERSONS, RELATIONS and EMOTIONALS, each followed by
 * one line per item; openSaveFile reads that back through the per-line parsers. Printing keeps its
 * page position in fields between PrintPage callbacks.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace Genogram2
{
    public partial class Form1 : Form
    {

        //SAVE AS IMAGE
        private void toolStripButtonSaveAsImage_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            // FilterIndex is 1-based, so 2 preselects JPG. The format actually saved is chosen
            // from the typed extension below, not from the filter.
            saveFileDialog1.Filter = "Bitmap files (*.bmp)|*.bmp|JPG files (*.jpg)|*.jpg|GIF files (*.gif)|*.gif|PNG files (*.png)|*.png|TIF files (*.tif)|*.tif|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 2;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.OverwritePrompt = true;
            saveFileDialog1.ShowHelp = true;
            saveFileDialog1.AddExtension = true;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The extension is lower-cased, so "PIC.PNG" is saved as PNG. An extension outside
                // the five listed, such as one chosen under All files, saves nothing and shows an
                // error.
                if (Path.GetExtension(saveFileDialog1.FileName).ToLower() == ".bmp")
                {
                    pictureBox1.Image.Save(saveFileDialog1.FileName, ImageFormat.Bmp);
                }
                else if (Path.GetExtension(saveFileDialog1.FileName).ToLower() == ".jpg")
                {
                    pictureBox1.Image.Save(saveFileDialog1.FileName, ImageFormat.Jpeg);
                }
                else if (Path.GetExtension(saveFileDialog1.FileName).ToLower() == ".gif")
                {
                    pictureBox1.Image.Save(saveFileDialog1.FileName, ImageFormat.Gif);
                }
                else if (Path.GetExtension(saveFileDialog1.FileName).ToLower() == ".png")
                {
                    pictureBox1.Image.Save(saveFileDialog1.FileName, ImageFormat.Png);
                }
                else if (Path.GetExtension(saveFileDialog1.FileName).ToLower() == ".tif")
                {
                    pictureBox1.Image.Save(saveFileDialog1.FileName, ImageFormat.Tiff);
                }
                else
                {
                    MessageBox.Show("File Save Error.");
                }
            }

            // The tool state is reset whether or not the dialog was accepted.
            lblSelectedTool.Text = "";
            toolStripButtonSaveAsImage.BackColor = TransparencyKey;
            mode = 0;
        }

        //RELATION LINES COLOR
        private void toolStripButtonChangeRelationLinesColor_Click(object sender, EventArgs e)
        {
            // These calls run before color and the pens change below; the emotional one runs only
            // while emotional lines are on.
            removeRelationsCur();
            if(emotionalRelationOnOff)
            {
                removeEmotionalRelationsCur();
            }
            
            // The chosen colour is kept in color, which the label and both pens below use.
            ColorDialog colorPicker = new ColorDialog();
            if (colorPicker.ShowDialog() == DialogResult.OK)
            {
                color = colorPicker.Color;
                // ToKnownColor gives 0 for a colour picked from the custom palette, and that enum
                // value prints as "0", which is why it is replaced with "Custom" below.
                lblSelectedColor.Text = colorPicker.Color.ToKnownColor().ToString();
                lblSelectedColor.ForeColor = color;
                if(lblSelectedColor.Text.Equals("0"))
                {
                    lblSelectedColor.Text = "Custom";
                }
            }
            // The pens are rebuilt even on Cancel, from the unchanged color, so the solid and
            // dotted pens always share it.
            pen = new Pen(color, 2);
            dashedPen = new Pen(color, 2);
            dashedPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            lblSelectedTool.Text = "";
            toolStripButtonChangeRelationLinesColor.BackColor = TransparencyKey;
            mode = 0;
            
            drawRelations();
            drawEmotionalRelations();
            pictureBox1.Invalidate();
        }

        //BACKGROUND COLOR
        private void toolStripButtonBackgroundColor_Click(object sender, EventArgs e)
        {
            // clearPicture runs before the dialog opens, and the whole picture is redrawn
            // afterwards whichever button is pressed.
            clearPicture();
            ColorDialog colorPicker = new ColorDialog();
            if (colorPicker.ShowDialog() == DialogResult.OK)
            {
                backgroundColor = colorPicker.Color;
            }
            // whitePen is built from the background colour, not from white, whether or not the
            // dialog was accepted.
            whitePen = new Pen(backgroundColor, 2);
            lblSelectedTool.Text = "";
            toolStripButtonBackgroundColor.BackColor = TransparencyKey;
            mode = 0;
            // A picture box with no image yet gets a bitmap of its current size, so the fill has
            // something to draw on.
            if (pictureBox1.Image == null)
            {
                Bitmap xbmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                pictureBox1.Image = xbmp;
            }
            using (Graphics g = Graphics.FromImage(pictureBox1.Image))
            using (SolidBrush brush = new SolidBrush(backgroundColor))
            {

                // The fill covers the picture box's current size, and then people and both kinds
                // of line are redrawn over it.
                g.FillRectangle(
                    brush,
                    new Rectangle(0, 0, pictureBox1.Width, pictureBox1.Height));
            }
            drawAllPeople();
            drawRelations();
            drawEmotionalRelations();
            pictureBox1.Invalidate();
        }

        //EMOTIONAL RELATION COLOR
        private void toolStripButtonEmotionalRelationColor_Click(object sender, EventArgs e)
        {
            // As with the background, everything is cleared first and redrawn with the new pens,
            // even when the dialog is cancelled.
            clearPicture();
            ColorDialog colorPicker = new ColorDialog();
            if (colorPicker.ShowDialog() == DialogResult.OK)
            {
                // The picked colour's own alpha is dropped and OPACITY is used instead, so every
                // emotional line colour set here has that transparency.
                eColor = Color.FromArgb(OPACITY, colorPicker.Color.R, colorPicker.Color.G, colorPicker.Color.B);
            }
            // ePen and eDashedPen stay in step: both have the same colour and width, and the
            // second is dotted.
            ePen = new Pen(eColor, 2);
            eDashedPen = new Pen(eColor, 2);
            eDashedPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            lblSelectedTool.Text = "";
            toolStripButtonEmotionalRelationColor.BackColor = TransparencyKey;
            mode = 0;

            drawAllPeople();
            drawRelations();
            drawEmotionalRelations();
            pictureBox1.Invalidate();
        }

        //INFO/EDIT TOOL
        private void toolStripButtonInfoANDEdit_Click(object sender, EventArgs e)
        {
            // Each tool toggles on its own mode number, here 5. Pressing the button again while
            // that mode is active turns the tool off and hides its panel.
            if (!(mode == 5))
            {
                mode = 5;
                pnlInfo.Visible = true;
                lblSelectedTool.Text = "Information/Edit Tool";
                this.Cursor = Cursors.Help;
            }
            else
            {
                lblSelectedTool.Text = "";
                toolStripButtonInfoANDEdit.BackColor = TransparencyKey;
                mode = 0;
                pnlInfo.Visible = false;
            }
        }

        //NEW PERSON
        private void toolStripButtonNewPerson_Click(object sender, EventArgs e)
        {
            if (!(mode == 6))
            {
                mode = 6;
                pnlNew.Visible = true;
                lblSelectedTool.Text = "Add New People Tool";
                // The related-to list is refilled each time the tool opens, skipping null slots
                // left by removals.
                cbNewRelatedTo.Items.Clear();
                for (int i = 0; i < people.Count; i++)
                {
                    Person p = (Person)people[i];
                    if (p != null)
                    {
                        cbNewRelatedTo.Items.Add(p.getName());
                    }
                }
            }
            else
            {
                lblSelectedTool.Text = "";
                toolStripButtonNewPerson.BackColor = TransparencyKey;
                mode = 0;
                pnlNew.Visible = false;
            }
        }

        //NEW EMOTIONAL RELATION
        private void toolStripButtonNewEmotionalRelation_Click(object sender, EventArgs e)
        {
            if (!(mode == 8))
            {
                mode = 8;
                pnlNewEmotionalRelation.Visible = true;
                lblSelectedTool.Text = "Add New Emotional Relation Tool";
                // Only the From list is filled here; the To list is filled once a From person is
                // picked.
                cbNewEmotionalRelationPersonFrom.Items.Clear();
                cbNewEmotionalRelationPersonTo.Items.Clear();
                for (int i = 0; i < people.Count; i++)
                {
                    Person p = (Person)people[i];
                    if (p != null)
                    {
                        cbNewEmotionalRelationPersonFrom.Items.Add(p.getName());
                    }
                }
            }
            else
            {
                lblSelectedTool.Text = "";
                toolStripButtonNewEmotionalRelation.BackColor = TransparencyKey;
                mode = 0;
                pnlNewEmotionalRelation.Visible = false;
            }
        }
        private void cbNewEmotionalRelationPersonFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbNewEmotionalRelationPersonTo.Items.Clear();
            for (int i = 0; i < people.Count; i++)
            {
                Person p = (Person)people[i];
                if (p != null)
                {
                    // The From person is left out so an emotional relation can't go from someone
                    // to themselves. Names are compared as text.
                    if (p.getName() != cbNewEmotionalRelationPersonFrom.Text)
                    {
                        cbNewEmotionalRelationPersonTo.Items.Add(p.getName());
                    }
                }
            }
        }



        //VIEW ALL
        private void cbViewAllSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbViewAllList.Items.Clear();
            // List positions 0, 1 and 2 select people, relations and emotional relations; any
            // other index leaves the list empty.
            switch (cbViewAllSelect.SelectedIndex)
            {
                case 0: // People
                    for (int i = 0; i < people.Count; i++)
                    {
                        Person p = (Person)people[i];
                        if (p != null)
                        {
                            lbViewAllList.Items.Add(p.getName());
                        }
                    }
                    break;
                case 1: // Relations
                    for (int i = 0; i < relations.Count; i++)
                    {
                        Relation r = (Relation)relations[i];
                        if (r != null)
                        {
                            lbViewAllList.Items.Add(r.getName());
                        }
                    }
                    break;
                case 2: // Emotional Relations
                    for (int i = 0; i < emotionalRelations.Count; i++)
                    {
                        Relation r = (Relation)emotionalRelations[i];
                        if (r != null)
                        {
                            lbViewAllList.Items.Add(r.getName());
                        }
                    }
                    break;
            }
        }

        //EDIT EMOTIONAL RELATION
        private void toolStripButtonEditEmotionalRelation_Click(object sender, EventArgs e)
        {
            if (!(mode == 9))
            {
                // Opening the tool refills the pick list with emotional relation names, skipping
                // null slots.
                mode = 9;
                pnlEditEmotionalRelation.Visible = true;
                lblSelectedTool.Text = "Edit Emotional Relation Tool";
                cbEditEmotionalRelationPick.Items.Clear();
                for (int i = 0; i < emotionalRelations.Count; i++)
                {
                    Relation r = (Relation)emotionalRelations[i];
                    if (r != null)
                    {
                        cbEditEmotionalRelationPick.Items.Add(r.getName());
                    }
                }
            }
            else
            {
                lblSelectedTool.Text = "";
                toolStripButtonEditEmotionalRelation.BackColor = TransparencyKey;
                mode = 0;
                pnlEditEmotionalRelation.Visible = false;
            }
        }
        private void cbEditEmotionalRelationPick_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The relation is looked up again by the name shown in the combo. Its Type is used
            // directly as the type combo's index, and its notes go into the shared notes box.
            Relation r = getEmotionalRelation(cbEditEmotionalRelationPick.Text);
            selectedEmotionalRelation = r;
            lblEditEmotionalRelationPersonFromText.Text = r.PersonFrom.getName();
            lblEditEmotionalRelationPersonToText.Text = r.PersonTo.getName();
            cbEditEmotionalRelationType.SelectedIndex = r.Type;
            txtAddNotes.Text = r.Notes;
        }

        //VIEW ALL
        private void toolStripButtonViewAll_Click(object sender, EventArgs e)
        {
            // The View All panel is only shown here; its list is filled when a category is picked.
            if (!(mode == 10))
            {
                mode = 10;
                pnlViewAll.Visible = true;
                lblSelectedTool.Text = "View All Tool";
            }
            else
            {
                lblSelectedTool.Text = "";
                toolStripButtonViewAll.BackColor = TransparencyKey;
                mode = 0;
                pnlViewAll.Visible = false;
            }
        }

        //NEW PREGNANCY
        private void toolStripButtonNewPreg_Click(object sender, EventArgs e)
        {
            // Opening this tool fills the first parent list with every person's name.
            if (!(mode == 7))
            {
                mode = 7;
                pnlPrg.Visible = true;
                lblSelectedTool.Text = "Add Pregnancy Tool";
                cbPrgParentA.Items.Clear();
                for (int i = 0; i < people.Count; i++)
                {
                    Person p = (Person)people[i];
                    if (p != null)
                    {
                        cbPrgParentA.Items.Add(p.getName());
                    }
                }
            }
            else
            {
                lblSelectedTool.Text = "";
                toolStripButtonNewPreg.BackColor = TransparencyKey;
                mode = 0;
                pnlPrg.Visible = false;
            }
        }

        //PEN TOOL
        private void toolStripButtonPenTool_Click(object sender, EventArgs e)
        {
            // The pen tool has no panel; it only sets mode 1 and the label.
            if (!(mode == 1))
            {
                mode = 1;
                lblSelectedTool.Text = "Pen Tool";
            }
            else
            {
                lblSelectedTool.Text = "";
                toolStripButtonPenTool.BackColor = TransparencyKey;
                mode = 0;
            }
        }

        //PRINT
        private void toolStripButtonPrint_Click(object sender, EventArgs e)
        {

            PrintDocument prtDoc = new PrintDocument();
            PrintDialog prtDlg = new PrintDialog();

            // The same handler is attached for print, preview and the print button, so all three
            // share the tiling fields.
            prtDoc.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
            // Landscape is set wherever a document is printed, as the page handler swaps the paper
            // dimensions on the assumption that the page is landscape.
            prtDoc.DefaultPageSettings.Landscape = true;
            prtDlg.Document = prtDoc;

            if (prtDlg.ShowDialog() == DialogResult.OK)
            {
                // Print calls the PrintPage handler once per page until the handler reports no
                // more pages.
                prtDoc.Print();
            }
            lblSelectedTool.Text = "";
            toolStripButtonPrint.BackColor = TransparencyKey;
            mode = 0;
        }
        private void toolStripButtonPrintPreview_Click(object sender, EventArgs e)
        {
            PrintDocument prtDoc = new PrintDocument();
            // Preview opens a 600 by 500 window with no printer choice and shows every page the
            // handler reports.
            PrintPreviewDialog prntPrevDlg = new PrintPreviewDialog();

            prntPrevDlg.Size = new Size(600, 500);

            prtDoc.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
            prtDoc.DefaultPageSettings.Landscape = true;
            prntPrevDlg.Document = prtDoc;
            // ShowDialog renders each page through the same handler, which resets tempX, tempY and
            // enterBreak after the last page.
            prntPrevDlg.ShowDialog();
            lblSelectedTool.Text = "";
            toolStripButtonPrintPreview.BackColor = TransparencyKey;
            mode = 0;
        }

        //SAVE AS
        private void toolStripButtonSaveAsFile_Click(object sender, EventArgs e)
        {
            // The dialog is disposed when the block ends, whether or not a file was chosen.
            using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
            {
                saveFileDialog1.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.OverwritePrompt = true;
                saveFileDialog1.ShowHelp = true;
                saveFileDialog1.AddExtension = true;
                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // WriteAllText replaces any existing file with the full save string.
                    System.IO.File.WriteAllText(saveFileDialog1.FileName, getSaveString());
                }    
            }
            lblSelectedTool.Text = "";
            toolStripButtonSaveAsFile.BackColor = TransparencyKey;
            mode = 0;
        }

        //Emotional Relation Lines On/Off
        private void toolStripButtonEmotionalRelationOnOff_Click(object sender, EventArgs e)
        {
            // Turning the lines off clears the canvas and redraws it without emotional lines;
            // turning them on only draws those lines over what is already shown.
            if(emotionalRelationOnOff)
            {
                emotionalRelationOnOff = false;
                toolStripButtonEmotionalRelationOnOff.BackColor = TransparencyKey;
                trackBarOpacity.Visible = false;
                lblOpacity.Visible = false;
                toolStripButtonEmotionalRelationColor.Visible = false;
                toolStripButtonNewEmotionalRelation.Visible = false;
                toolStripButtonEditEmotionalRelation.Visible = false;
                clearPicture();
                drawAllPeople();
                drawRelations();
                pictureBox1.Invalidate();
            }
            else 
            {
                emotionalRelationOnOff = true;
                // LawnGreen on the button shows the lines are on, and TransparencyKey shows they
                // are off.
                toolStripButtonEmotionalRelationOnOff.BackColor = Color.LawnGreen;
                trackBarOpacity.Visible = true;
                lblOpacity.Visible = true;
                toolStripButtonEmotionalRelationColor.Visible = true;
                toolStripButtonNewEmotionalRelation.Visible = true;
                toolStripButtonEditEmotionalRelation.Visible = true;
                drawEmotionalRelations();
                pictureBox1.Invalidate();
            }
        }

        //PRINT EVENT
        private void printDocument_PrintPage
           (object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Page tiling state lives in fields, so it carries from one page callback to the next.
            // tempX moves across by one page width while the next page still starts left of the
            // picture's right edge; past it, tempX goes back to 0 and tempY moves down one page
            // height, as the HasMorePages test below reckons. Because the page is
            // landscape, PaperSize.Height is used for the width and PaperSize.Width for the
            // height.
            if (enterBreak)
            {
                if ((tempX + e.PageSettings.PaperSize.Height) < pictureBox1.Width)
                {
                    tempX += e.PageSettings.PaperSize.Height;
                }
                else
                {
                    tempX = 0;
                    tempY += e.PageSettings.PaperSize.Width;
                }
            }


            // The image is drawn at a negative offset, so the page shows the area starting at
            // (tempX, tempY). For example, with a picture 2000 wide and 1500 high and paper 850 by
            // 1100, page 1 shows (0,0), page 2 (1100,0), page 3 (0,850) and page 4 (1100,850).
            // After that, 1100 + 1100 and 850 + 850 both reach the edges, and printing stops.
            e.Graphics.DrawImage(pictureBox1.Image, -tempX, -tempY);

            if ((tempX + e.PageSettings.PaperSize.Height) < pictureBox1.Width)
            {
                e.HasMorePages = true;
                enterBreak = true;
            }
            else if ((tempY + e.PageSettings.PaperSize.Width) < pictureBox1.Height)
            {
                e.HasMorePages = true;
                enterBreak = true;
            }
            else
            {
                // The last page resets the fields, so the next print job starts at the top-left
                // corner.
                enterBreak = false;
                tempX = 0;
                tempY = 0;
            }
        }

        //PRINT BUTTON
        private void btnPrintPicture_Click(object sender, EventArgs e)
        {
            // Unlike the toolbar print button, this one leaves mode and the selected tool as they
            // are.
            PrintDocument prtDoc = new PrintDocument();
            PrintDialog prtDlg = new PrintDialog();

            prtDoc.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
            prtDoc.DefaultPageSettings.Landscape = true;
            prtDlg.Document = prtDoc;

            if (prtDlg.ShowDialog() == DialogResult.OK)
            {
                prtDoc.Print();
            }
        }

        private void openSaveFile(String[] text)
        {
            // The name is expected in text[0] and the PERSONS marker in text[1]. Without that
            // marker nothing is parsed, though the picture is still cleared and the relations
            // redrawn.
            bool isRelations = false;
            bool isEmotionals = false;
            int i = 2;
            clearPicture();
            // The diagram name from the file replaces the current one and is shown in the name
            // box.
            diagramName = text[0];
            txtDiName.Text = diagramName;

            if (text[1].Equals("PERSONS"))
            {
                // Each loop stops at its section's marker, and the next loop starts after it; a
                // file that ends early simply skips the later sections.
                while (i < text.Length && !isRelations)
                {
                    if (text[i].Equals("RELATIONS"))
                    {
                        isRelations = true;
                    }
                    else
                    {
                        // addPersonFromString draws each person as it loads, so only the relations
                        // are drawn after the loops.
                        addPersonFromString(text[i]);
                    }
                    i++;
                }

                while ((i < text.Length) && (isRelations != false) && !isEmotionals)
                {
                    if (text[i].Equals("EMOTIONALS"))
                    {
                        isEmotionals = true;
                    }
                    else
                    {
                        addRelationFromString(text[i]);
                    }
                    i++;
                }

                // Everything after EMOTIONALS is read as emotional relation lines, up to the end
                // of the array.
                while ((i < text.Length) && (isRelations != false) && (isEmotionals != false))
                {
                    addEmotionalRelationFromString(text[i]);
                    i++;
                }
            }

            // These drawing calls run even when the PERSONS marker was missing.
            drawRelations();
            drawEmotionalRelations();
            pictureBox1.Invalidate();
        }

        private void clearCurrentDiagram()
        {
            people.Clear();
            symbols.Clear();
            relations.Clear();
            emotionalRelations.Clear();
            selectedPerson = null;
            selectedRelation = null;
            selectedEmotionalRelation = null;
            // The index flag and checkbox are reset, because adding or loading an index person
            // disables the checkbox.
            hasIndex = false;
            cbNewIndex.Enabled = true;
            txtDiName.Text = diagramName = "Untitled";
            // The picture box returns to its default size, undoing any earlier resizing.
            pictureBox1.Size = new Size(defaultWidth, defaultHeight);
            clearPicture();
        }
        /// <summary>
        /// This must stay in step with openSaveFile: the same marker words in the same order. The
        /// null slots that removals leave are skipped; the relation lines rely on person names
        /// being unique so they resolve back to the right person when loaded.
        /// </summary>
        private String getSaveString()
        {
            // The markers are written even when a section is empty, so openSaveFile finds them in
            // order.
            String saveString = (diagramName + Environment.NewLine);
            saveString += "PERSONS" + Environment.NewLine;
            for (int i = 0; i < people.Count; i++)
            {
                Person p = (Person)people[i];
                if (p != null)
                {
                    // Each item's own method supplies its text, which the loader splits on '%'.
                    saveString += p.toString();
                }
            }
            saveString += "RELATIONS" + Environment.NewLine;
            for (int i = 0; i < relations.Count; i++)
            {
                Relation r = (Relation)relations[i];
                if (r != null)
                {
                    saveString += r.saveString();
                }
            }
            saveString += "EMOTIONALS" + Environment.NewLine;
            for (int i = 0; i < emotionalRelations.Count; i++)
            {
                Relation r = (Relation)emotionalRelations[i];
                if (r != null)
                {
                    saveString += r.saveString();
                }
            }
            return saveString;
        }
    }
}
