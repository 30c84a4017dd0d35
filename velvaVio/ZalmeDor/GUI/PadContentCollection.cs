/*
 * A List of IPadContent under its own name, adding no members.
 */
namespace ZalmeDor.GUI
{
  using System.Collections.Generic;

  public class PadContentCollection : List<IPadContent>
  {
  }
}
