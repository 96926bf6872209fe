/*
 * Lists, for the one access card picked by CardId, a row for every reader, with a mark showing
 * whether that card has access on that reader. The constructor builds the controls and then sets
 * up the access column. The Load event runs the query, so the caller must set CardId before
 * showing the form. FormatRow then greys out rows without access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrightIdeasSoftware;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Entity;
using Selteno.Data;

namespace Selteno.View
{
    /// <summary>
    /// Formularz Uprawnienia
    /// </summary>
    public class FormAccess : Form
    {
        /// <summary>
        /// Formularz Uprawnienia
        /// </summary>
        public FormAccess()
        {
            // ListViewInitialize uses olcInReader, which only exists once InitializeComponent has
            // created it, so this order must be kept.
            InitializeComponent();
            //--------
            ListViewInitialize();
        }

        /// <summary>
        /// Określenie Id karty dostępu, której Uprawnienia będą wyświetlane
        /// </summary>
        public long CardId { get; set; }

        #region Otwarcie okna, wwidoczność gride
        /// <summary>
        /// Przygotowanie okna do wyświetlenia
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormAccess_Load(object sender, EventArgs e)
        {
            // Runs when the form loads, so it reads whatever CardId the caller has set by then.
            LoadLists();
        }

        /// <summary>
        /// Ustawienia natywnej, jednowierszowej listy
        /// </summary>
        private void ListViewInitialize()
        {
            // Reads InReader straight from the row model instead of through AspectName reflection.
            olcInReader.AspectGetter = delegate (object row) { return (row as AccessedCard).InReader; };
            // Maps true to the check box image and false to no image, so rows without access show
            // an empty cell.
            olcInReader.Renderer = new MappedImageRenderer(new object[] { true, Selteno.Properties.Resources.check_box, false, null });
        }

        /// <summary>
        /// Wypełnienie listy
        /// </summary>
        private void LoadLists()
        {
            try
            {
                using (var context = new SeltenoEntities(Program.SeltenoConnString))
                {
                    var card = context.Cards
                        .Include(c => c.Person)
                        .Where(c => c.CardID == CardId);

                    var readers = context.Readers;

                    // Pairs the card with every reader, then left-joins CardInReaders on a string
                    // key "CardID_ReaderID" (card 12 and reader 3 give "12_3"). DefaultIfEmpty
                    // keeps pairs with no link, so InReader is true only when a link row matched.
                    // If CardId matches no card, the list is empty.
                    var accessCards = card
                        .SelectMany(x => readers, (x, y) => new { x, y })
                        .Select(s => new { Card = s.x, Reader = s.y })
                        .GroupJoin(context.CardInReaders, cr1 => cr1.Card.CardID + "_" + cr1.Reader.ReaderID, cr2 => cr2.CardID + "_" + cr2.ReaderID,
                                    (xy, CardInReader) => new { xy.Card, xy.Reader, CardInReader })
                        .SelectMany(xy => xy.CardInReader.DefaultIfEmpty(),
                                        (x, y) => new { x.Card, x.Reader, CardInReader = y })
                        .Select(s => new AccessedCard
                        {
                            CardId = s.Card.CardID,
                            CodeValue = s.Card.CodeValue,
                            PersonId = s.Card.PersonID,
                            LastName = s.Card.Person.LastName,
                            FirstName = s.Card.Person.FirstName,
                            DisplayName = s.Card.Person.DisplayName,
                            ReaderName = s.Reader.ReaderName,
                            InReader = s.CardInReader.ReaderID != null
                        });

                    // ToList runs the query while the context is still open; the rows are detached
                    // objects once the using block ends.
                    olvAccess.SetObjects(accessCards.ToList());
                }
            }
            catch (Exception ex)
            {
                // Any failure from the connection or the query is shown in the error dialog, and
                // the list is not filled.
                var f = new FormError();
                f.ShowDialog(ex);
            }
        }
        #endregion

        #region Formatowanie tabel
        private void olvAccess_FormatRow(object sender, FormatRowEventArgs e)
        {
            // Turns on cell-level format events for this row.
            e.UseCellFormatEvents = true;
            //--------
            if (e.ListView.GetSubItem(e.RowIndex, olcInReader.Index).ModelValue == null)
                return;

            // ModelValue holds the boxed InReader bool, and its ToString gives "True" or "False"
            // for bool.Parse. Rows without access are drawn in gray.
            bool inReader = bool.Parse(e.ListView.GetSubItem(e.RowIndex, olcInReader.Index).ModelValue.ToString());
            e.Item.ForeColor = inReader ? SystemColors.WindowText : Color.Gray;
        }

        private void olvAccess_FormatCell(object sender, FormatCellEventArgs e)
        {
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit Dispose, not from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnAccessTop = new System.Windows.Forms.Panel();
            this.olvAccess = new BrightIdeasSoftware.ObjectListView();
            this.olcLastName = new BrightIdeasSoftware.OLVColumn();
            this.olcFirstName = new BrightIdeasSoftware.OLVColumn();
            this.olcCodeValue = new BrightIdeasSoftware.OLVColumn();
            this.olcDisplayName = new BrightIdeasSoftware.OLVColumn();
            this.olcReaderName = new BrightIdeasSoftware.OLVColumn();
            this.olcInReader = new BrightIdeasSoftware.OLVColumn();
            ((System.ComponentModel.ISupportInitialize)(this.olvAccess)).BeginInit();
            this.SuspendLayout();
            // 
            // pnAccessTop
            // 
            this.pnAccessTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnAccessTop.Location = new System.Drawing.Point(0, 0);
            this.pnAccessTop.Name = "pnAccessTop";
            this.pnAccessTop.Size = new System.Drawing.Size(989, 69);
            this.pnAccessTop.TabIndex = 0;
            // 
            // olvAccess
            // 
            this.olvAccess.AllColumns.Add(this.olcLastName);
            this.olvAccess.AllColumns.Add(this.olcFirstName);
            this.olvAccess.AllColumns.Add(this.olcCodeValue);
            this.olvAccess.AllColumns.Add(this.olcDisplayName);
            this.olvAccess.AllColumns.Add(this.olcReaderName);
            this.olvAccess.AllColumns.Add(this.olcInReader);
            this.olvAccess.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvAccess.CellEditUseWholeCell = false;
            this.olvAccess.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olcLastName,
            this.olcFirstName,
            this.olcCodeValue,
            this.olcDisplayName,
            this.olcReaderName,
            this.olcInReader});
            this.olvAccess.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvAccess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvAccess.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.olvAccess.FullRowSelect = true;
            this.olvAccess.HideSelection = false;
            this.olvAccess.HighlightBackgroundColor = System.Drawing.Color.Empty;
            this.olvAccess.HighlightForegroundColor = System.Drawing.Color.Empty;
            this.olvAccess.Location = new System.Drawing.Point(0, 69);
            this.olvAccess.Name = "olvAccess";
            this.olvAccess.ShowGroups = false;
            this.olvAccess.Size = new System.Drawing.Size(989, 485);
            this.olvAccess.SortGroupItemsByPrimaryColumn = false;
            this.olvAccess.TabIndex = 20;
            this.olvAccess.TintSortColumn = true;
            this.olvAccess.UseCellFormatEvents = true;
            this.olvAccess.UseCompatibleStateImageBehavior = false;
            this.olvAccess.UseFilterIndicator = true;
            this.olvAccess.UseFiltering = true;
            this.olvAccess.View = System.Windows.Forms.View.Details;
            this.olvAccess.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.olvAccess_FormatCell);
            this.olvAccess.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.olvAccess_FormatRow);
            // 
            // olcLastName
            // 
            this.olcLastName.AspectName = "LastName";
            this.olcLastName.Text = "Nazwisko";
            this.olcLastName.Width = 140;
            // 
            // olcFirstName
            // 
            this.olcFirstName.AspectName = "FirstName";
            this.olcFirstName.Text = "Imię";
            this.olcFirstName.Width = 120;
            // 
            // olcCodeValue
            // 
            this.olcCodeValue.AspectName = "CodeValue";
            this.olcCodeValue.Text = "Kod karty";
            this.olcCodeValue.Width = 100;
            // 
            // olcDisplayName
            // 
            this.olcDisplayName.AspectName = "DisplayName";
            this.olcDisplayName.Text = "Nazwa wyświetlana";
            this.olcDisplayName.Width = 200;
            // 
            // olcReaderName
            // 
            this.olcReaderName.AspectName = "ReaderName";
            this.olcReaderName.Text = "Urządzenie";
            this.olcReaderName.Width = 120;
            // 
            // olcInReader
            // 
            this.olcInReader.AspectName = "InReader";
            this.olcInReader.CheckBoxes = true;
            this.olcInReader.Text = "Dostęp";
            this.olcInReader.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // FormAccess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(989, 554);
            this.Controls.Add(this.olvAccess);
            this.Controls.Add(this.pnAccessTop);
            this.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormAccess";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Uprawnienia";
            this.Load += new System.EventHandler(this.FormAccess_Load);
            ((System.ComponentModel.ISupportInitialize)(this.olvAccess)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region property
        /// <summary>
        /// Holds the controls that InitializeComponent creates and wires up.
        /// </summary>
        private IContainer components;
        private Panel pnAccessTop;
        private ObjectListView olvAccess;
        private OLVColumn olcLastName;
        private OLVColumn olcFirstName;
        private OLVColumn olcCodeValue;
        private OLVColumn olcDisplayName;
        private OLVColumn olcReaderName;
        private OLVColumn olcInReader;
        #endregion
    }
}
