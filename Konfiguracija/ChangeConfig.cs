/*
 * Lets the user change the value of one configuration entry from a shared binding source and write
 * it through the registered config provider. The binding-source constructor binds the name,
 * description, default and value controls to the source's Current item. It also fills the hint
 * label from the entry's type and length and keeps the entry's restriction code. That code drives
 * three handlers on the value box: focus swaps the keyboard layout, key presses set casing, and
 * Leave validates. Confirm commits the pending edit with EndEdit and closes with OK, which
 * OnClosing turns into a SaveConfig call; cancel and Esc roll the edit back with CancelEdit, and
 * the default button copies DefaultVrednost into the entry.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZalmeDor;
using static ZalmeDor.oXSecurity;
using velvaVio.Data;
using ZalmeDor.Controls;

namespace Konfiguracija
{
    /// <summary>
    /// Modal editor for the current entry of a KonfiguracijaBindingSource. The entry is saved only
    /// when the dialog closes with DialogResult.OK; the restriction code read at construction
    /// decides casing, keyboard layout and validation of the new value.
    /// </summary>
    public class ChangeConfig : Form
    {
        private System.ComponentModel.IContainer components;
        private ZalmeDor.Controls.BindLabel lblIzmena;
        private ZalmeDor.Controls.BindLabel lblPodrazbirliva;
        private ZalmeDor.Controls.BindLabel lblNova;
        private ZalmeDor.Controls.BindTextBox txtImeID;
        private ZalmeDor.Controls.BindTextBox txtDefaultValue;
        private ZalmeDor.Controls.BindTextBox txtConfigValue;
        private ZalmeDor.Controls.BindLabel lblOpis;
        private System.Windows.Forms.GroupBox grpBoxConfig;
        private System.Windows.Forms.Panel pnlButtons;
        private ZalmeDor.Controls.oXMultilangButton btnOtkazi;
        private ZalmeDor.Controls.oXMultilangButton btnPotvrdi;
        private ZalmeDor.Controls.oXMultilangButton btnPodrazbirlivo;
        private ZalmeDor.Controls.BindLabel lblNewConfigOpis;
        private Boolean DaNe;
        /// <summary>
        /// Restriction code copied from the current entry by the binding-source constructor and
        /// read by the focus, key press and Leave handlers. It stays 0 when only the parameterless
        /// constructor runs, so key presses then just reset casing to Normal and the focus handlers
        /// do nothing.
        /// </summary>
        private int m_Ogranicuvanje;
        private float m_currentKurs;
        private string m_Valuta;
        private Boolean m_ChangeValuta;
        /// <summary>
        /// Shared with the caller, which owns it; its Current item is the entry being edited, and
        /// EndEdit or CancelEdit decides whether the typed text stays in that entry.
        /// </summary>
        private KonfiguracijaBindingSource m_BindingSource;    




        #region Constructors

                /// <summary>
                /// Builds the controls, hooks the value box focus events and applies translated
                /// texts, but binds no data; the binding-source constructor chains here first and
                /// then adds the binding.
                /// </summary>
                public ChangeConfig()
            			{
                    //
                    // Required for Windows Form Designer support.
                    //
            								InitializeComponent();

                            // GotFocus/LostFocus are wired here rather than in InitializeComponent
                            // so that the keyboard layout is swapped only while the value box has
                            // focus.
                            txtConfigValue.GotFocus += new EventHandler(txtConfigValue_GotFocus);
                            txtConfigValue.LostFocus += new EventHandler(txtConfigValue_LostFocus);

                    // Must follow InitializeComponent, because it overwrites the fixed Cyrillic
                    // texts the designer code assigns to controls that must already exist.
                    LoadControlLanguage();

                    m_currentKurs = 1.0F;
                    m_Valuta = "ДЕН";
                    m_ChangeValuta = false;

            						}

                /// <summary>
                /// The binding source must already have a non-null Current; every line below
                /// dereferences it.
                /// </summary>
                public ChangeConfig(KonfiguracijaBindingSource bindingSource) : this()
            			{
            						// Assigned before InitializeDatabinding and
            						// OpisNaNovaVrednost, which both read this field.
            						m_BindingSource = bindingSource;

                        InitializeDatabinding();

                        // Type and Dolzina are passed as strings, so the type switch in
                        // OpisNaNovaVrednost only matches the exact names "String", "Int", "Float"
                        // and "Double".
                        OpisNaNovaVrednost(m_BindingSource.Current.Type.ToString(), m_BindingSource.Current.Dolzina.ToString());
                        // Restriction codes as used in this form: 1 and 2 force uppercase with the
                        // English layout, 2 also allows only "D" or "N", 3 requires an Int32, and
                        // 4 and 5 force uppercase only.
                        m_Ogranicuvanje = (int)m_BindingSource.Current.Ogranicuvanje;
            						}

          #endregion

          #region Initialize
                protected override void Dispose(bool disposing)
                {
                  // Only the reference is dropped; the binding source belongs to the caller and is
                  // not disposed here.
                  if (m_BindingSource != null)
                  {
                    m_BindingSource = null;
                  }
                  if (disposing && (components != null))
                  {
                    components.Dispose();
                  }
                  base.Dispose(disposing);
                }

                /// <summary>
                /// Designer layout. The form has a fixed size because MinimumSize and MaximumSize
                /// are both 420x237. The default button has TabStop false, so Tab skips it. Leave
                /// and KeyPress on the value box are hooked here, while GotFocus and LostFocus are
                /// hooked in the constructor.
                /// </summary>
                private void InitializeComponent()
                {
                  System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeConfig));
                  this.lblIzmena = new ZalmeDor.Controls.BindLabel();
                  this.lblPodrazbirliva = new ZalmeDor.Controls.BindLabel();
                  this.lblNova = new ZalmeDor.Controls.BindLabel();
                  this.txtImeID = new ZalmeDor.Controls.BindTextBox();
                  this.txtDefaultValue = new ZalmeDor.Controls.BindTextBox();
                  this.txtConfigValue = new ZalmeDor.Controls.BindTextBox();
                  this.lblOpis = new ZalmeDor.Controls.BindLabel();
                  this.grpBoxConfig = new System.Windows.Forms.GroupBox();
                  this.lblNewConfigOpis = new ZalmeDor.Controls.BindLabel();
                  this.pnlButtons = new System.Windows.Forms.Panel();
                  this.btnPodrazbirlivo = new ZalmeDor.Controls.oXMultilangButton();
                  this.btnOtkazi = new ZalmeDor.Controls.oXMultilangButton();
                  this.btnPotvrdi = new ZalmeDor.Controls.oXMultilangButton();
                  this.grpBoxConfig.SuspendLayout();
                  this.pnlButtons.SuspendLayout();
                  this.SuspendLayout();
                  // 
                  // lblIzmena
                  // 
                  this.lblIzmena.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                  this.lblIzmena.Location = new System.Drawing.Point(43, 22);
                  this.lblIzmena.Name = "lblIzmena";
                  this.lblIzmena.Size = new System.Drawing.Size(94, 23);
                  this.lblIzmena.TabIndex = 0;
                  this.lblIzmena.Text = "Измена на:";
                  this.lblIzmena.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                  // 
                  // lblPodrazbirliva
                  // 
                  this.lblPodrazbirliva.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                  this.lblPodrazbirliva.Location = new System.Drawing.Point(6, 84);
                  this.lblPodrazbirliva.Name = "lblPodrazbirliva";
                  this.lblPodrazbirliva.Size = new System.Drawing.Size(197, 23);
                  this.lblPodrazbirliva.TabIndex = 1;
                  this.lblPodrazbirliva.Text = "Подразбирлива вредност:";
                  this.lblPodrazbirliva.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                  // 
                  // lblNova
                  // 
                  this.lblNova.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                  this.lblNova.Location = new System.Drawing.Point(73, 108);
                  this.lblNova.Name = "lblNova";
                  this.lblNova.Size = new System.Drawing.Size(130, 23);
                  this.lblNova.TabIndex = 2;
                  this.lblNova.Text = "Нова вредност:";
                  this.lblNova.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                  // 
                  // txtImeID
                  // 
                  this.txtImeID.BackColor = System.Drawing.Color.White;
                  this.txtImeID.Location = new System.Drawing.Point(143, 23);
                  this.txtImeID.MaxLength = 50;
                  this.txtImeID.Name = "txtImeID";
                  this.txtImeID.ReadOnly = true;
                  this.txtImeID.Size = new System.Drawing.Size(262, 21);
                  this.txtImeID.TabIndex = 10;
                  // 
                  // txtDefaultValue
                  // 
                  this.txtDefaultValue.BackColor = System.Drawing.Color.White;
                  this.txtDefaultValue.Location = new System.Drawing.Point(200, 84);
                  this.txtDefaultValue.MaxLength = 50;
                  this.txtDefaultValue.Name = "txtDefaultValue";
                  this.txtDefaultValue.ReadOnly = true;
                  this.txtDefaultValue.Size = new System.Drawing.Size(202, 21);
                  this.txtDefaultValue.TabIndex = 11;
                  // 
                  // txtConfigValue
                  // 
                  this.txtConfigValue.BackColor = System.Drawing.Color.White;
                  this.txtConfigValue.Location = new System.Drawing.Point(200, 108);
                  this.txtConfigValue.MaxLength = 50;
                  this.txtConfigValue.Name = "txtConfigValue";
                  this.txtConfigValue.Size = new System.Drawing.Size(202, 21);
                  this.txtConfigValue.TabIndex = 5;
                  this.txtConfigValue.Leave += new System.EventHandler(this.txtConfigValue_Leave);
                  this.txtConfigValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConfigValue_KeyPress);
                  // 
                  // lblOpis
                  // 
                  this.lblOpis.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                  this.lblOpis.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                  this.lblOpis.Location = new System.Drawing.Point(9, 47);
                  this.lblOpis.Name = "lblOpis";
                  this.lblOpis.Size = new System.Drawing.Size(396, 36);
                  this.lblOpis.TabIndex = 6;
                  this.lblOpis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                  // 
                  // grpBoxConfig
                  // 
                  this.grpBoxConfig.Controls.Add(this.txtDefaultValue);
                  this.grpBoxConfig.Controls.Add(this.lblNewConfigOpis);
                  this.grpBoxConfig.Controls.Add(this.lblPodrazbirliva);
                  this.grpBoxConfig.Controls.Add(this.txtConfigValue);
                  this.grpBoxConfig.Controls.Add(this.lblNova);
                  this.grpBoxConfig.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                  this.grpBoxConfig.Location = new System.Drawing.Point(3, 3);
                  this.grpBoxConfig.Name = "grpBoxConfig";
                  this.grpBoxConfig.Size = new System.Drawing.Size(409, 172);
                  this.grpBoxConfig.TabIndex = 7;
                  this.grpBoxConfig.TabStop = false;
                  this.grpBoxConfig.Text = "Конфигурација";
                  // 
                  // lblNewConfigOpis
                  // 
                  this.lblNewConfigOpis.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                  this.lblNewConfigOpis.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                  this.lblNewConfigOpis.Location = new System.Drawing.Point(3, 132);
                  this.lblNewConfigOpis.Name = "lblNewConfigOpis";
                  this.lblNewConfigOpis.Size = new System.Drawing.Size(399, 36);
                  this.lblNewConfigOpis.TabIndex = 7;
                  this.lblNewConfigOpis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                  // 
                  // pnlButtons
                  // 
                  this.pnlButtons.Controls.Add(this.btnPodrazbirlivo);
                  this.pnlButtons.Controls.Add(this.btnOtkazi);
                  this.pnlButtons.Controls.Add(this.btnPotvrdi);
                  this.pnlButtons.Location = new System.Drawing.Point(3, 176);
                  this.pnlButtons.Name = "pnlButtons";
                  this.pnlButtons.Size = new System.Drawing.Size(409, 31);
                  this.pnlButtons.TabIndex = 8;
                  // 
                  // btnPodrazbirlivo
                  // 
                  this.btnPodrazbirlivo.Location = new System.Drawing.Point(1, 4);
                  this.btnPodrazbirlivo.Name = "btnPodrazbirlivo";
                  this.btnPodrazbirlivo.Size = new System.Drawing.Size(108, 23);
                  this.btnPodrazbirlivo.TabIndex = 2;
                  this.btnPodrazbirlivo.TabStop = false;
                  this.btnPodrazbirlivo.Text = "Подразбирливо";
                  this.btnPodrazbirlivo.UseVisualStyleBackColor = true;
                  this.btnPodrazbirlivo.Click += new System.EventHandler(this.btnPodrazbirlivo_Click);
                  // 
                  // btnOtkazi
                  // 
                  this.btnOtkazi.Location = new System.Drawing.Point(331, 4);
                  this.btnOtkazi.Name = "btnOtkazi";
                  this.btnOtkazi.Size = new System.Drawing.Size(75, 23);
                  this.btnOtkazi.TabIndex = 1;
                  this.btnOtkazi.Text = "Откажи";
                  this.btnOtkazi.UseVisualStyleBackColor = true;
                  this.btnOtkazi.Click += new System.EventHandler(this.btnOtkazi_Click);
                  // 
                  // btnPotvrdi
                  // 
                  this.btnPotvrdi.Location = new System.Drawing.Point(251, 4);
                  this.btnPotvrdi.Name = "btnPotvrdi";
                  this.btnPotvrdi.Size = new System.Drawing.Size(75, 23);
                  this.btnPotvrdi.TabIndex = 0;
                  this.btnPotvrdi.Text = "Потврди";
                  this.btnPotvrdi.UseVisualStyleBackColor = true;
                  this.btnPotvrdi.Click += new System.EventHandler(this.btnPotvrdi_Click);
                  // 
                  // ChangeConfig
                  // 
                  this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
                  this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                  this.ClientSize = new System.Drawing.Size(414, 205);
                  this.Controls.Add(this.pnlButtons);
                  this.Controls.Add(this.lblOpis);
                  this.Controls.Add(this.txtImeID);
                  this.Controls.Add(this.lblIzmena);
                  this.Controls.Add(this.grpBoxConfig);
                  this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                  this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                  this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                  this.MaximizeBox = false;
                  this.MaximumSize = new System.Drawing.Size(420, 237);
                  this.MinimizeBox = false;
                  this.MinimumSize = new System.Drawing.Size(420, 237);
                  this.Name = "ChangeConfig";
                  this.ShowInTaskbar = false;
                  this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                  this.Text = "Промена на дефинирани податоци";
                  this.grpBoxConfig.ResumeLayout(false);
                  this.grpBoxConfig.PerformLayout();
                  this.pnlButtons.ResumeLayout(false);
                  this.ResumeLayout(false);
                  this.PerformLayout();
                }

                /// <summary>
                /// Must run after the binding source is assigned. Only txtConfigValue is editable;
                /// the name and default value stay read-only.
                /// </summary>
                private void InitializeDatabinding()
                {
                  txtImeID.iBindingControl.BindingSource = m_BindingSource;
                  txtImeID.ReadOnly = true;
                  txtImeID.iBindingControl.ValueMember = "MultilangIme";

                  lblOpis.iBindingControl.BindingSource = m_BindingSource;
                  lblOpis.iBindingControl.ValueMember = "MultilangOpis";

                  txtDefaultValue.iBindingControl.BindingSource = m_BindingSource;
                  txtDefaultValue.ReadOnly = true;
                  txtDefaultValue.iBindingControl.ValueMember = "ObjectDefaultVrednost";

                  txtConfigValue.iBindingControl.BindingSource = m_BindingSource;
                  txtConfigValue.ReadOnly = false;
                  // Vrednost is the property that btnPodrazbirlivo_Click overwrites and that
                  // EndEdit commits before OnClosing saves the entry.
                  txtConfigValue.iBindingControl.ValueMember = "Vrednost";
                }
              #endregion

          #region LoadMultilang
            /// <summary>
            /// Each text is looked up by resource key; lblOpis and lblNewConfigOpis are left out
            /// because binding and OpisNaNovaVrednost fill them.
            /// </summary>
            private void LoadControlLanguage()
                {
                      btnPodrazbirlivo.Text = ZalmeDor.oXMultiLang.Language.GetString("Podrazbirlivo");
                      btnPotvrdi.Text = ZalmeDor.oXMultiLang.Language.GetString("btnPotvrdi");
                      btnOtkazi.Text = ZalmeDor.oXMultiLang.Language.GetString("btnOtkazi");
                      Text = ZalmeDor.oXMultiLang.Language.GetString("ChangeDefault");
                      grpBoxConfig.Text = ZalmeDor.oXMultiLang.Language.GetString("Config");
                      lblIzmena.Text = ZalmeDor.oXMultiLang.Language.GetString("Izmena_na");
                      lblPodrazbirliva.Text = ZalmeDor.oXMultiLang.Language.GetString("Podrazbirliva_vrednost");
                      lblNova.Text = ZalmeDor.oXMultiLang.Language.GetString("Nova_vrednost");
                }
              #endregion

          #region Overrides
                /// <summary>
                /// The save runs after base.OnClosing, so a handler that cancels the close does not
                /// stop the save. Any failure is only shown to the user, and the dialog still
                /// closes.
                /// </summary>
                protected override void OnClosing(CancelEventArgs e)
				        {
						        base.OnClosing(e);

						        // Only btnPotvrdi_Click sets OK, so the cancel button and Esc both
						        // skip the save.
						        if (DialogResult == DialogResult.OK)
						        {
							          try
							          {
                            // The provider is looked up by interface type on every save; if the
                            // lookup or cast fails, the exception lands in the catch below like a
                            // failed save.
                            velvaVio.DatabseProviders.IDBConfigProvider m_configProvider = (velvaVio.DatabseProviders.IDBConfigProvider)ZalmeDor.oXDBProviderManager.DBProviders.GetProvider(typeof(velvaVio.DatabseProviders.IDBConfigProvider));
                            // Saves the entry that EndEdit committed in btnPotvrdi_Click.
                            m_configProvider.SaveConfig(m_BindingSource.Current);

							          }

							          catch (Exception ex)
							          {
								            // By this point EndEdit has already committed the new
								            // value into the shared entry, so after a failed save
								            // the caller's binding source still holds the unsaved
								            // value.
								            MessageBox.Show(ex.Message);
							          }
						        }
				        }
              #endregion

          #region Private mthods

                    /// <summary>
                    /// Holds the layout that was active before focus entered the value box, so
                    /// LostFocus can put it back.
                    /// </summary>
                    private InputLanguage tempLang;
                    /// <summary>
                    /// English layout that codes 1 and 2 switch to; it is created once, when the
                    /// form is constructed.
                    /// </summary>
                    private InputLanguage inputLang = InputLanguage.FromCulture(new System.Globalization.CultureInfo("en"));
                    /// <summary>
                    /// Builds the hint under the value box from the translated type name and the
                    /// maximum length. An unknown type leaves the type part empty. Example: tip
                    /// "Int", dolzina "5" gives NewValueMust + " &lt;celBroj text&gt; " +
                    /// withMaxLength + " 5 " + znaci.
                    /// </summary>
                    private void OpisNaNovaVrednost(string tip, string dolzina)
                    {
                      // Stays empty for any type name not matched below, so the hint then shows
                      // only spaces where the type would be.
                      string strTip = string.Empty;
                      // Matching is exact and case-sensitive, so "int" or "Int32" fall through
                      // with no type text; Float and Double share the same decimal wording.
                      switch (tip)
                      {
                        case "String":
                          strTip = ZalmeDor.oXMultiLang.Language.GetString("text");
                          break;
                        case "Int":
                          strTip = ZalmeDor.oXMultiLang.Language.GetString("celBroj");
                          break;
                        case "Float":
                          strTip = ZalmeDor.oXMultiLang.Language.GetString("decBroj");
                          break;
                        case "Double":
                          strTip = ZalmeDor.oXMultiLang.Language.GetString("decBroj");
                          break;
                      }
                      // The {0} and {1} placeholders are in the literal pieces between the
                      // translated parts, so the type goes after NewValueMust and the length goes
                      // before znaci.
                      lblNewConfigOpis.Text = string.Format(ZalmeDor.oXMultiLang.Language.GetString("NewValueMust") +
                                  " {0} " + ZalmeDor.oXMultiLang.Language.GetString("withMaxLength") + " {1} " + ZalmeDor.oXMultiLang.Language.GetString("znaci")
                                  , strTip, dolzina);
                    }
          #endregion

          #region EventHandlers

                      /// <summary>
                      /// CancelEdit runs before Close, and the Cancel result makes OnClosing skip
                      /// the save, so neither the entry nor storage keeps the typed text.
                      /// </summary>
                      private void btnOtkazi_Click(object sender, EventArgs e)
                      {
                              // Discards the pending edit so the shared binding source keeps the
                              // stored value.
                              m_BindingSource.CancelEdit();
                              DialogResult = DialogResult.Cancel;
                              Close();
                      }

                      /// <summary>
                      /// EndEdit must come before Close, because OnClosing saves
                      /// m_BindingSource.Current and only a committed edit is in it.
                      /// </summary>
                      private void btnPotvrdi_Click(object sender, EventArgs e)
                      {
                              m_BindingSource.EndEdit();
                              DialogResult = DialogResult.OK;
                              Close();
                      }



                      /// <summary>
                      /// Copies the default into the live entry and refreshes the bound controls.
                      /// Nothing is saved until the dialog is confirmed.
                      /// </summary>
                      private void btnPodrazbirlivo_Click(object sender, EventArgs e)
                      {

                              m_BindingSource.Current.Vrednost = m_BindingSource.Current.DefaultVrednost;
                              // ResetCurrentItem tells bound controls that the current item
                              // changed, so the read-only boxes and the value box show the copied
                              // default.
                              m_BindingSource.ResetCurrentItem();
                              // Mono's binding does not re-read the box on ResetCurrentItem; without this the
                              // confirm writes the old text back over the default.
                              txtConfigValue.iBindingControl.ReadValue();

                      }


                      /// <summary>
                      /// Restores the layout only for codes 1 and 2, the same codes that saved
                      /// tempLang in GotFocus; other codes leave the layout untouched.
                      /// </summary>
                      private void txtConfigValue_LostFocus(object sender, EventArgs e)
                      {
                          switch (this.m_Ogranicuvanje)
                          {
                              case 1:
                                  // tempLang was stored by GotFocus for the same code, and focus
                                  // is gained before it is lost, so this restores the layout the
                                  // user had.
                                  InputLanguage.CurrentInputLanguage = this.tempLang;
                                  break;

                              case 2:
                                  InputLanguage.CurrentInputLanguage = this.tempLang;
                                  break;

                              default:
                                  break;
                          }
                      }

                      private void txtConfigValue_GotFocus(object sender, EventArgs e)
                      {
                          // Codes 1 and 2 remember the user's layout and then switch to English;
                          // other codes leave tempLang unset and LostFocus does nothing for them
                          // either.
                          switch (this.m_Ogranicuvanje)
                          {
                              case 1:
                                  this.tempLang = InputLanguage.CurrentInputLanguage;
                                  InputLanguage.CurrentInputLanguage = inputLang;
                                  break;

                              case 2:
                                  this.tempLang = InputLanguage.CurrentInputLanguage;
                                  InputLanguage.CurrentInputLanguage = inputLang;
                                  break;

                              default:
                                  break;
                          }
                      }

                      /// <summary>
                      /// Enter moves focus to the confirm button. This fires Leave, so the value is
                      /// validated before it can be confirmed. Esc calls CancelEdit and closes with
                      /// Cancel.
                      /// </summary>
                      private void txtConfigValue_KeyPress(object sender, KeyPressEventArgs e)
                      {
                          // Enter and Esc are handled first and return, so the casing switch below
                          // never runs for them.
                          switch (e.KeyChar)
                          {
                              case '\r':
                                  btnPotvrdi.Focus();
                                  return;
                              // Escape takes the same path as the cancel button: roll back the
                              // edit, set Cancel, close.
                              case '\x001B':
                                  m_BindingSource.CancelEdit();
                                  this.DialogResult = DialogResult.Cancel;
                                  this.Close();
                                  return;
                              default:
                                  break;
                          }

                          // Casing is set on each key press, before the character is entered, so
                          // it applies even to the first key typed.
                          switch (this.m_Ogranicuvanje)
                          {
                              // Casing is only changed for codes 0, 1, 2, 4 and 5. Code 3 keeps
                              // the designer's Normal casing because the code never changes during
                              // the form's life.
                              case 0:
                                  this.txtConfigValue.CharacterCasing = CharacterCasing.Normal;
                                  break;

                              case 1:
                                  this.txtConfigValue.CharacterCasing = CharacterCasing.Upper;
                                  // The layout is set again on every key, in case the user
                                  // switched it while typing.
                                  InputLanguage.CurrentInputLanguage = inputLang;
                                  break;

                              case 2:
                                  // Uppercase matters here because Leave accepts only the exact
                                  // strings "D" and "N"; with Upper casing a typed d is stored as
                                  // "D".
                                  this.txtConfigValue.CharacterCasing = CharacterCasing.Upper;
                                  InputLanguage.CurrentInputLanguage = inputLang;
                                  break;

                              case 4:
                                  this.txtConfigValue.CharacterCasing = CharacterCasing.Upper;
                                  break;

                              case 5:
                                  this.txtConfigValue.CharacterCasing = CharacterCasing.Upper;
                                  break;

                              default:
                                  break;
                          }
                      }

                      /// <summary>
                      /// Validation runs on Leave. On failure focus is sent back to the box, so the
                      /// user cannot move on with an invalid value.
                      /// </summary>
                      private void txtConfigValue_Leave(object sender, EventArgs e)
                      {
                          // Only codes 2 and 3 are checked; every other code accepts any text up
                          // to the box's MaxLength of 50.
                          switch (this.m_Ogranicuvanje)
                          {
                              case 2:
                                  string temp = txtConfigValue.Text;

                                  // The check is case-sensitive, which is why code 2 also forces
                                  // uppercase; an empty value is rejected.
                                  if (temp != "D" && temp != "N")
                                  {
                                      MessageBox.Show(ZalmeDor.oXMultiLang.Language.GetString("messTypeConfigDN"), ZalmeDor.oXMultiLang.Language.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                      // Focus goes back first and then SelectAll, so the next
                                      // keystroke replaces the whole rejected value.
                                      txtConfigValue.Focus();
                                      txtConfigValue.SelectAll();
                                  }
                                  break;

                              case 3:
                                  try
                                  {
                                      // Only parse success matters; the result is not used. Empty
                                      // text, non-digits and values outside the Int32 range all
                                      // fail.
                                      Convert.ToInt32(txtConfigValue.Text);
                                  }
                                  catch (Exception)
                                  {
                                      MessageBox.Show(ZalmeDor.oXMultiLang.Language.GetString("messCelBroj"), ZalmeDor.oXMultiLang.Language.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                      txtConfigValue.Focus();
                                      txtConfigValue.SelectAll();
                                  }
                                  break;

                              default:
                                  break;
                          }
                      }

              #endregion

    }
}
