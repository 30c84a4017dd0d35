/*
 * Describes the new-candidate workspace entry with its resource IDs and path, registers its
 * permission when built, and supplies ucKandidat as window content.
 */
using System;
using ZalmeDor.GUI;
using ZalmeDor;
using ZalmeDor.Security;

namespace velvaVio.Kandidat
{
	public class WorkspaceAddin : CWorkSpaceAddin
	{
		public WorkspaceAddin()
			: base()
		{
			m_BMP_ID = "BMP_NovKandidat";
			m_STR_ID = "STR_NovKandidat";
			m_Path = @"velvaVio\Kandidat\NovKandidat\";
			m_Index = 0;
			PermissionPath = @"velvaVio\Kandidat\NovKandidat\";

			// Each construction adds a permission; with m_Index 0 its number is 100.
			oXSecurity.Permissions.Add(new CPermission("STR_NovKandidat",
				PermissionPath, 100 + m_Index));
		}

		public override ZalmeDor.GUI.IWindowContent GetWindowContent()
		{
			// Each call returns a new ucKandidat instance.
			return new ucKandidat();
		}

		public override Type GetGetWindowContentType()
		{
			return typeof(ucKandidat);
		}
	}
}
