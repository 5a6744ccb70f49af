/*
 * Wraps a Windows Forms message box in a small object: callers set the text, title and icon
 * through public fields, then call RunModal to show it.
 */
using System.Management;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Xml.XPath;

using Amazon;
using Amazon.S3;
using Amazon.S3.Model;

using System.Security.Cryptography;

namespace DrameDor
{
	public class NSAlert
	{
		public string ContentText = "";
		public string TitleText = "";
		public MessageBoxIcon AlertStyle = MessageBoxIcon.Error;

		public NSAlert() {
		}

		/// <summary>
		/// Offers only an OK button, and the icon defaults to Error.
		/// </summary>
		public DialogResult RunModal() {
			return MessageBox.Show(this.ContentText, this.TitleText, MessageBoxButtons.OK, this.AlertStyle);
		}
	}
}
