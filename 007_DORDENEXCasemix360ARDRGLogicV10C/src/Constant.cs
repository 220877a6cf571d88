/*
 * Static helpers send text either to a WinForms Label or, when no label is given, to the console;
 * Control.Invoke makes the label update run on the label's UI thread. The class also holds the CSV
 * separator and quote character shared by the loaders.
 */
using DORDENEX.Casemix360.ARDRGLogicV10.Common.Model;
using System.Windows.Forms;

namespace DORDENEX.Casemix360.ARDRGLogicV10.Common
{
	public static class Constant
	{
		/// <summary>
		/// Only WriteMessage appends \r\n to label text; the console path appends it in all three
		/// methods, and WriteLine then adds a second newline.
		/// </summary>
		public static void WriteMessage(string message, Label lblStatus)
		{
			if (lblStatus != null)
			{
				lblStatus.Invoke(new System.Action(() =>
				{
					lblStatus.Text = message + "\r\n";
				}));
			}
			else
			{
				System.Console.WriteLine(message + "\r\n");
			}
		}

		public static void WriteCompareValidationMessage(string message, Label lblCompare)
		{
			if (lblCompare != null)
			{
				lblCompare.Invoke(new System.Action(() =>
				{
					lblCompare.Text = message;
				}));
			}
			else
			{
				System.Console.WriteLine(message + "\r\n");
			}
		}

		public static void WritePatientValidationMessage(string message, Label lblPatient)
		{
			if (lblPatient != null)
			{
				lblPatient.Invoke(new System.Action(() =>
				{
					lblPatient.Text = message;
				}));
			}
			else
			{
				System.Console.WriteLine(message + "\r\n");
			}
		}

		public static char columnSeparator = ',';
		public static string strQuote = "\"";
	}//Constant
}
