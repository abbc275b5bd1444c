/*
 * Shows read-only radio details as label pairs: serial number, manufacturer number, CSM and ATIS.
 * The constructor builds the labels, then, outside analog mode, hides the ATIS row and moves CSM
 * into its place. Load and Refresh both fill the value labels from a new ModelInfoDao, and the
 * ATIS value is passed through cnvATIS first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanreVel
{
    public class FormRadioInfomation : ListFormBase
    {
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panelRadioInfo;
		private System.Windows.Forms.Label labelSerialNo;
		private System.Windows.Forms.Label labelSerialNoData;
		private System.Windows.Forms.Label labelManufacturerNo;
		private System.Windows.Forms.Label labelManufacturerNoData;
		private System.Windows.Forms.Label labelCSM;
		private System.Windows.Forms.Label labelCSMData;
		private System.Windows.Forms.Label labelATIS;
		private System.Windows.Forms.Label labelATISData;

        public FormRadioInfomation()
        {
            InitializeComponent();
            modelFuncSet();
        }

        private void modelFuncSet()
        {
            // Runs after InitializeComponent because it reads the designer positions; CSM moves up
            // from Y 146 to ATIS's 109, so no gap is left.
            if (!GALVORIOUtility.AnalogMode)
            {
                //ATIS非表示
                labelATIS.Visible = false;
                labelATIS.BackColor = ListFormBase.DISABLE_BAKCOLOR;
                labelATISData.Visible = false;
                labelATISData.BackColor = ListFormBase.DISABLE_BAKCOLOR;

                // CSM
                labelCSM.Location = new Point(labelCSM.Location.X, labelATIS.Location.Y);
                labelCSMData.Location = new Point(labelCSMData.Location.X, labelATISData.Location.Y);
            }
        }

		private void FormRadioInfomation_Load(object sender, EventArgs e)
		{
			updateDisplay();
		}

        private void updateDisplay()
        {
            ModelInfoDao dao = new ModelInfoDao();

            // A null item becomes an empty string through Convert.ToString, and cnvATIS then
            // returns empty because its loop never starts.
            labelSerialNoData.Text         = Convert.ToString(dao.GetItemData( ModelInfoDao.DaoItemId.SerialNo));
            labelManufacturerNoData.Text   = Convert.ToString(dao.GetItemData( ModelInfoDao.DaoItemId.ManufacturerNo));
            labelATISData.Text             = cnvATIS(Convert.ToString(dao.GetItemData( ModelInfoDao.DaoItemId.ATIS)));
            labelCSMData.Text              = Convert.ToString(dao.GetItemData( ModelInfoDao.DaoItemId.CSM));
		}

        // ATIS変換
        private string cnvATIS( string cnvString)
        {
            // Skips the first character and the last three, so a string of four or fewer
            // characters gives an empty result.
            string data = String.Empty;
            string cnv;
            for( int i = 1; i < cnvString.Length - 3; i++){
                cnv = String.Empty;
                // '0' and '1' become '-', 'C' becomes '0', and any other hex digit drops by two;
                // for example "0A3C123" reads 'A', '3', 'C' and gives "810". A character that is
                // not a hex digit makes Convert.ToInt16 throw FormatException.
                switch (cnvString[i]){
                    case '0':
                    case '1':
                        cnv = "-";
                        break;
                    case 'C':
                        cnv = "0";
                        break;
                    default:
                        cnv = Convert.ToString( Convert.ToInt16(cnvString[i].ToString(), 16) - 2, 16).ToUpper();
                        break;
                }
                data += cnv;
            }
            return data;
        }

		public override void Refresh()
		{
			// Initializing stays raised only while the reload runs.
			Initializing = true;
			updateDisplay();
			Initializing = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.panelRadioInfo = new System.Windows.Forms.Panel();
			this.labelCSMData = new System.Windows.Forms.Label();
			this.labelATISData = new System.Windows.Forms.Label();
			this.labelManufacturerNoData = new System.Windows.Forms.Label();
			this.labelCSM = new System.Windows.Forms.Label();
			this.labelATIS = new System.Windows.Forms.Label();
			this.labelManufacturerNo = new System.Windows.Forms.Label();
			this.labelSerialNoData = new System.Windows.Forms.Label();
			this.labelSerialNo = new System.Windows.Forms.Label();
			this.panelRadioInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelRadioInfo
			// 
			this.panelRadioInfo.BackColor = System.Drawing.SystemColors.Control;
			this.panelRadioInfo.Controls.Add(this.labelSerialNo);
			this.panelRadioInfo.Controls.Add(this.labelSerialNoData);
			this.panelRadioInfo.Controls.Add(this.labelManufacturerNo);
			this.panelRadioInfo.Controls.Add(this.labelManufacturerNoData);
			this.panelRadioInfo.Controls.Add(this.labelATIS);
			this.panelRadioInfo.Controls.Add(this.labelATISData);
			this.panelRadioInfo.Controls.Add(this.labelCSM);
			this.panelRadioInfo.Controls.Add(this.labelCSMData);
			this.panelRadioInfo.Location = new System.Drawing.Point(0, 0);
			this.panelRadioInfo.Name = "panelRadioInfo";
			this.panelRadioInfo.Size = new System.Drawing.Size(795, 452);
			this.panelRadioInfo.TabIndex = 0;
			// 
			// labelSerialNo
			// 
			this.labelSerialNo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelSerialNo.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelSerialNo.Location = new System.Drawing.Point(42, 31);
			this.labelSerialNo.Name = "labelSerialNo";
			this.labelSerialNo.Size = new System.Drawing.Size(118, 23);
			this.labelSerialNo.TabIndex = 0;
			this.labelSerialNo.Text = "シリアル番号(S)";
			this.labelSerialNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSerialNoData
			// 
			this.labelSerialNoData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelSerialNoData.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelSerialNoData.Location = new System.Drawing.Point(184, 31);
			this.labelSerialNoData.Name = "labelSerialNoData";
			this.labelSerialNoData.Size = new System.Drawing.Size(143, 23);
			this.labelSerialNoData.TabIndex = 1;
			this.labelSerialNoData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelManufacturerNo
			// 
			this.labelManufacturerNo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelManufacturerNo.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelManufacturerNo.Location = new System.Drawing.Point(42, 69);
			this.labelManufacturerNo.Name = "labelManufacturerNo";
			this.labelManufacturerNo.Size = new System.Drawing.Size(118, 23);
			this.labelManufacturerNo.TabIndex = 2;
			this.labelManufacturerNo.Text = "製造者番号";
			this.labelManufacturerNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelManufacturerNoData
			// 
			this.labelManufacturerNoData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelManufacturerNoData.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelManufacturerNoData.Location = new System.Drawing.Point(184, 69);
			this.labelManufacturerNoData.Name = "labelManufacturerNoData";
			this.labelManufacturerNoData.Size = new System.Drawing.Size(143, 23);
			this.labelManufacturerNoData.TabIndex = 3;
			this.labelManufacturerNoData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelATIS
			// 
			this.labelATIS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelATIS.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelATIS.Location = new System.Drawing.Point(42, 109);
			this.labelATIS.Name = "labelATIS";
			this.labelATIS.Size = new System.Drawing.Size(118, 23);
			this.labelATIS.TabIndex = 4;
			this.labelATIS.Text = "ATIS";
			this.labelATIS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelATISData
			// 
			this.labelATISData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelATISData.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelATISData.Location = new System.Drawing.Point(184, 109);
			this.labelATISData.Name = "labelATISData";
			this.labelATISData.Size = new System.Drawing.Size(143, 23);
			this.labelATISData.TabIndex = 5;
			this.labelATISData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCSM
			// 
			this.labelCSM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelCSM.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelCSM.Location = new System.Drawing.Point(42, 146);
			this.labelCSM.Name = "labelCSM";
			this.labelCSM.Size = new System.Drawing.Size(118, 23);
			this.labelCSM.TabIndex = 6;
			this.labelCSM.Text = "CSM";
			this.labelCSM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCSMData
			// 
			this.labelCSMData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelCSMData.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelCSMData.Location = new System.Drawing.Point(184, 146);
			this.labelCSMData.Name = "labelCSMData";
			this.labelCSMData.Size = new System.Drawing.Size(143, 23);
			this.labelCSMData.TabIndex = 7;
			this.labelCSMData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FormRadioInfomation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(800, 450);
			this.Controls.Add(this.panelRadioInfo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormRadioInfomation";
			this.Load += new System.EventHandler(this.FormRadioInfomation_Load);
			this.panelRadioInfo.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
