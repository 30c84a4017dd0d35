using System;
using ZalmeDor.GUI;

namespace velvaVio.Dialogs
{
	/// <summary>
	/// Only the total and the text are settable; grade counts are read-only.
	/// </summary>
	public interface IBrojOtcenkiSrednoDialog : IDialogContent
	{
		int VkupnoOtcenki { get; set; }

		int BrojNaPetki { get; }
		int BrojNaCetvorki { get; }
		int BrojNaTrojki { get; }
		int BrojNaDvojki { get; }
		string OtcenkiStredno { get; set; }
	}

	public interface IProsekNaOtcenki : IBrojOtcenkiSrednoDialog
	{
		float Prosek { get; }
	}

	/// <summary>
	/// The change-password dialog, found in the dialog factory by this name.
	/// </summary>
	public interface IChangeLicePassword : IDialogContent
	{
	}
}
