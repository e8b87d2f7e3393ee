/*
 * Tree node that leaves Text empty and keeps its label in m_name for owner drawing.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
	public class TreeNodeExt : System.Windows.Forms.TreeNode
	{
		public string m_name;

		public TreeNodeExt(System.String name) : base(string.Empty)
		{
			this.m_name = name;
		}
	}
}
