/*
 * Registers the candidate overview screen with the workspace host. The constructor sets the
 * resource IDs, path and index and adds the matching permission to oXSecurity.Permissions.
 * GetWindowContent creates a new ucPregledNaKandidati on each call, while GetGetWindowContentType
 * returns its type without creating one.
 */
using System;
using ZalmeDor.GUI;
using ZalmeDor;
using ZalmeDor.Security;

namespace velvaVio.PregledNaKandidati
{
	public class WorkspaceAddin : CWorkSpaceAddin
	{
		public WorkspaceAddin()
			: base()
		{
			m_BMP_ID = "BMP_PregledNaKandidati";
			m_STR_ID = "STR_PregledNaKandidati";
			m_Path = @"velvaVio\Kandidat\PregledNaKandidati\";
			m_Index = 1;
			PermissionPath = @"velvaVio\Kandidat\PregledNaKandidati\";

			// Permission shares the screen's path; its number is 100 plus the index, here 101.
			oXSecurity.Permissions.Add(new CPermission("STR_PregledNaKandidati",
				PermissionPath, 100 + m_Index));
		}

		public override ZalmeDor.GUI.IWindowContent GetWindowContent()
		{
			return new ucPregledNaKandidati();
		}

		public override Type GetGetWindowContentType()
		{
			return typeof(ucPregledNaKandidati);
		}
	}
}
