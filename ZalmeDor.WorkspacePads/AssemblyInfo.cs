[assembly: ZalmeDor.Workspace.Pads.PadAddin]
