// Stand-in of the host's control library (CustomTextBox, DifficultyLevels): it can't be had here.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Solex
{
    public static class DifficultyLevels
    {
        public enum Difficulty
        {
            Podstawowy,
            Zaawansowany
        }
    }

    public class CustomTextBox : UserControl
    {
        private readonly System.Windows.Forms.Label etykieta = new System.Windows.Forms.Label { Dock = DockStyle.Fill };
        private readonly System.Windows.Forms.TextBox pole = new System.Windows.Forms.TextBox { Dock = DockStyle.Right };

        public CustomTextBox()
        {
            Controls.Add(etykieta);
            Controls.Add(pole);
        }

        public string TextBox
        {
            get { return pole.Text; }
            set { pole.Text = value; }
        }

        public string Label
        {
            get { return etykieta.Text; }
            set { etykieta.Text = value; }
        }

        public char PasswordChar
        {
            get { return pole.PasswordChar; }
            set { pole.PasswordChar = value; }
        }

        public int TextLength
        {
            get { return pole.MaxLength; }
            set { pole.MaxLength = value; }
        }

        public int CustomWidth
        {
            get { return pole.Width; }
            set { pole.Width = value; }
        }

        public string DefaultValue { get; set; }
        public bool IsRequired { get; set; }
        public bool IsDecimal { get; set; }
        public bool IsPath { get; set; }
        public string ToolTip { get; set; }
        public DifficultyLevels.Difficulty DifficultyLevel { get; set; }
        public bool ZalezneOdInnejKontrolki { get; set; }

        public void Error()
        {
            pole.BackColor = Color.MistyRose;
        }

        public void OK()
        {
            pole.BackColor = SystemColors.Window;
        }

        public void Valitate()
        {
            if (IsRequired && pole.Text.Length == 0)
            {
                Error();
                throw new Exception("Pole " + Label + " jest wymagane");
            }
        }
    }
}
