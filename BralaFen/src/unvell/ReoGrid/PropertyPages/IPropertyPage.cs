/*
 * Contract for a grid property page: loads its settings and produces an update action.
 */
using System;

namespace unvell.ReoGrid.PropertyPages
{
	internal interface IPropertyPage
	{
		ReoGridControl Grid { get; set; }

		void SetupUILanguage();
		void LoadPage();
		unvell.ReoGrid.Actions.WorksheetReusableAction CreateUpdateAction();
		event EventHandler Done;
	}
}
