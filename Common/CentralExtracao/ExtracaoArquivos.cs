/*
 * Lists, uploads and downloads the files that sit directly in one folder, in a dialog. The
 * constructor builds the list and the buttons and fills the list once. The send button passes the
 * chosen file to Enviar, which can check the bytes as UTF-8, copies the file in and refreshes the
 * list. The download button passes the selected name and a save path to Baixar. The folder does
 * not have to exist until the first upload creates it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Zallavel.Software.Framework.Windows.Forms.Components;

namespace Zallavel.Software.ETL.EXT.Common.CentralExtracao
{
    /// <summary>
    /// Arquivos da pasta de origem de uma extração TXT: enviar (com verificação de codificação UTF-8,
    /// quando a extração pede) e baixar.
    /// </summary>
    public class ExtracaoArquivos : Form
    {
        readonly string _dirPath;
        readonly bool _encodingFiles;
        readonly ListBox lstArquivos;

        public ExtracaoArquivos(string dirPath, bool encodingFiles)
        {
            _dirPath = dirPath;
            _encodingFiles = encodingFiles;
            Text = "Arquivos da Extração - " + dirPath;
            Size = new Size(560, 400);
            StartPosition = FormStartPosition.CenterParent;

            lstArquivos = new ListBox { Dock = DockStyle.Fill, Name = "lstArquivos" };
            // With right-to-left flow, the first button added (Fechar) sits at the right edge, and
            // Baixar and Enviar sit to its left.
            FlowLayoutPanel pnlBotoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button btnFechar = new Button { Text = "Fechar", DialogResult = DialogResult.OK, AutoSize = true };
            Button btnBaixar = new Button { Text = "Baixar...", AutoSize = true };
            Button btnEnviar = new Button { Text = "Enviar...", AutoSize = true };
            btnEnviar.Click += delegate
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        Enviar(dialog.FileName);
                }
            };
            btnBaixar.Click += delegate
            {
                // If nothing is selected there is nothing to download, so the click is ignored.
                if (lstArquivos.SelectedItem == null)
                    return;
                using (SaveFileDialog dialog = new SaveFileDialog { FileName = lstArquivos.SelectedItem.ToString() })
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        Baixar(lstArquivos.SelectedItem.ToString(), dialog.FileName);
                }
            };
            pnlBotoes.Controls.AddRange(new Control[] { btnFechar, btnBaixar, btnEnviar });
            // The fill list is added before the bottom panel. WinForms docks the last added
            // control first, so the panel takes the bottom strip and the list fills the rest.
            Controls.Add(lstArquivos);
            Controls.Add(pnlBotoes);
            CarregaArquivos();
        }

        void CarregaArquivos()
        {
            lstArquivos.Items.Clear();
            // A folder that does not exist yet gives an empty list instead of an exception.
            if (!Directory.Exists(_dirPath))
                return;
            // Only files directly in the folder are listed, by name without their path.
            foreach (string file in Directory.GetFiles(_dirPath))
                lstArquivos.Items.Add(Path.GetFileName(file));
        }

        /// <summary>
        /// Copia o arquivo para a pasta da extração; recusa arquivos que não estejam em UTF-8 quando a extração verifica a codificação.
        /// </summary>
        public bool Enviar(string fileName)
        {
            if (_encodingFiles)
            {
                try
                {
                    // This decoder is built to throw on invalid bytes, and the decoded text is
                    // thrown away. The whole file is read into memory. Pure ASCII passes, and so
                    // does a file that starts with a UTF-8 BOM.
                    new UTF8Encoding(false, true).GetString(File.ReadAllBytes(fileName));
                }
                catch (DecoderFallbackException)
                {
                    pwMessageBox.Show(string.Format("O arquivo '{0}' não está codificado em UTF-8.", Path.GetFileName(fileName)), MessageType.Warning);
                    return false;
                }
            }
            Directory.CreateDirectory(_dirPath);
            // The copy keeps the file name and overwrites a file of the same name.
            File.Copy(fileName, Path.Combine(_dirPath, Path.GetFileName(fileName)), true);
            CarregaArquivos();
            return true;
        }

        public void Baixar(string file, string destination)
        {
            // The name is relative to the folder, and an existing file at the destination is
            // overwritten.
            File.Copy(Path.Combine(_dirPath, file), destination, true);
        }
    }
}
