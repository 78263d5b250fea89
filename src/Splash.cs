/*
 * Shows a borderless, screen-centered splash image set up by the designer; loading adds no
 * behavior.
 */
using System;
using System.Windows.Forms;

namespace ActiveDirectoryExport
{
    public partial class Splash : Form
    {
        public Splash()
        {
            InitializeComponent();
        }

        private void Splash_Load(object sender, EventArgs e)
        {

        }
    }
}
