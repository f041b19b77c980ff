/*
 * Shows a fixed-size dialog where the user picks one of two card families with radio buttons, each
 * control placed relative to the group box. Pressing Select plays a timed progress animation,
 * writes "MNI" or "MNX" to cardtype.txt and then exits the application.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DAQCardSelector
{
    public class MainForm : Form
    {
        private RadioButton radioMNI, radioMNX;
        private Button btnSelect;
        private ProgressBar progressBar;
        private GroupBox groupBox;
        private Label lblStatus;


        public MainForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            radioMNI = new RadioButton();
            radioMNX = new RadioButton();
            btnSelect = new Button();
            progressBar = new ProgressBar();
            groupBox = new GroupBox();

  
            SuspendLayout();

            // GroupBox
            groupBox.Location = new Point(12, 12);
            groupBox.Name = "groupBox";
            groupBox.Size = new Size(320, 110);
            groupBox.TabIndex = 0;
            groupBox.TabStop = false;
            groupBox.Text = "WELVANIX DAQ Cards:";

            // Radio Buttons
            radioMNI.Checked = true;
            radioMNI.Location = new Point(10, 35);
            radioMNI.Name = "radioMNI";
            radioMNI.Size = new Size(300, 24);
            radioMNI.TabIndex = 1;
            radioMNI.TabStop = true;
            radioMNI.Text = "NI-M Series Cards (PCI-6220 / PCI-6250)";
            radioMNI.UseVisualStyleBackColor = true;

            radioMNX.Location = new Point(10, 70);
            radioMNX.Name = "radioMNX";
            radioMNX.Size = new Size(300, 24);
            radioMNX.TabIndex = 2;
            radioMNX.Text = "NI-X Series Cards (PCIe-6320 / PCIe-6351)";
            radioMNX.UseVisualStyleBackColor = true;

            groupBox.Controls.Add(radioMNI);
            groupBox.Controls.Add(radioMNX);

            // Select Button
            btnSelect.Location = new Point(groupBox.Left, groupBox.Bottom + 10);
            btnSelect.Name = "btnSelect";
            btnSelect.Size = new Size(groupBox.Width, 33);
            btnSelect.TabIndex = 3;
            btnSelect.Text = "Select";
            btnSelect.UseVisualStyleBackColor = true;
            btnSelect.Click += BtnSelect_Click;

            // Progress Bar
            progressBar.Location = new Point(groupBox.Left, btnSelect.Bottom + 10);
            progressBar.Name = "progressBar";
            progressBar.Size = new Size(groupBox.Width, 20);
            progressBar.TabIndex = 4;
            progressBar.Visible = false;

            // Status label
            lblStatus = new Label();
            lblStatus.Location = new Point(progressBar.Left, progressBar.Bottom + 5);
            lblStatus.Size = new Size(progressBar.Width, 20);
            lblStatus.Text = "";
            lblStatus.TextAlign = ContentAlignment.MiddleLeft;

            // Add to controls
            Controls.Add(lblStatus);




            // Embedded icon
            try
            {
                var assembly = Assembly.GetExecutingAssembly();
                using var stream = assembly.GetManifestResourceStream("DAQCardSelector.icons.ctsh.ico");


                if (stream != null)
                {
                    this.Icon = new Icon(stream);
                }
                else
                {
                    MessageBox.Show("Embedded icon not found. Make sure 'ctsh.ico' is marked as Embedded Resource.",
                                    "Icon Load Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to load embedded icon: " + ex.Message,
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


            // Form
            AutoScaleDimensions = new SizeF(8F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(350, progressBar.Bottom + 30);
            Controls.Add(groupBox);
            Controls.Add(btnSelect);
            Controls.Add(progressBar);
            Name = "MainForm";
            Text = "DAQ Card Selector";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;

            ResumeLayout(false);
        }

private async void BtnSelect_Click(object sender, EventArgs e)
        {
            // Show progress bar and status
            progressBar.Visible = true;
            lblStatus.Visible = true;
            progressBar.Value = 0;

            // Step 1: Animate progress bar and update status
            for (int i = 0; i <= 100; i += 5)
            {
                // The loop steps 0, 5, …, 100 (21 steps, 150 ms apart), so the animation takes
                // about 3.15 seconds. The awaits let the bar and label repaint between steps.
                progressBar.Value = i;
                lblStatus.Text = $"Configuring DAQ Card... {i}% Complete";
                await Task.Delay(150);
            }

            await Task.Delay(1000);

            // Step 2: Write card type
            string cardType = radioMNI.Checked ? "MNI" : "MNX";
            // The relative path resolves against the current working directory, and any existing
            // file is overwritten.
            File.WriteAllText("cardtype.txt", cardType);

            // Step 3: Final status message
            lblStatus.Text = "Configuration Complete.";
            await Task.Delay(1000);

            // Exiting closes the form, which lets Application.Run in Main return.
            Application.Exit();
        }
    }
}
