/*
 * Recursively copies an XML element tree into a WinForms TreeNode tree. Each child element's first
 * attribute becomes the node text, its second becomes the Tag, and an optional third set to "1"
 * makes the node bold. The node whose element name, minus "ID", equals activeNode is selected, so
 * treeNode must already belong to a TreeView.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;

namespace RicherTextBox
{
  class SaveLoad
  {
    public static void addTreeNode( XmlNode xmlNode, TreeNode treeNode, string activeNode = null )
    {
      XmlNode xn = xmlNode;
      if ( xmlNode.HasChildNodes )//Have Child node
      {
        //go through all child nodes
        TreeNode tn;
        var nodeList = xmlNode.ChildNodes;
        for ( int i = 0 ; i < nodeList.Count ; i++ )
        {
          xn = xmlNode.ChildNodes[i];
          // Attributes are read by position, so each child element needs at least two.
          var tnChild = new TreeNode( xn.Attributes[0].Value );
          tnChild.Tag = xn.Attributes[1].Value;

          treeNode.Nodes.Add( tnChild );
          // tn is the new child only when treeNode had no children before this call.
          tn = treeNode.Nodes[i];

          string nodeName = xmlNode.Name.Replace( "ID", "" );
          if ( nodeName == activeNode )
            treeNode.TreeView.SelectedNode = treeNode;

          if ( xn.Attributes.Count > 2 ) // Font attribute exists?
          {
            if ( xn.Attributes[2].Value == "1" )
              tnChild.NodeFont = new Font( SystemFonts.DefaultFont , FontStyle.Bold );
            else
              tnChild.NodeFont = new Font( SystemFonts.DefaultFont , FontStyle.Regular );
          }

          addTreeNode( xn , tn , activeNode );
        }
      }
      else
      {
        string nodeName = xmlNode.Name.Replace( "ID", "" );
        if ( nodeName == activeNode )
          treeNode.TreeView.SelectedNode = treeNode;

        if ( xmlNode.Attributes.Count > 2 ) // Font attribute exists?
        {
          if ( xn.Attributes[2].Value == "1" )
            treeNode.NodeFont = new Font( SystemFonts.DefaultFont , FontStyle.Bold );
          else
            treeNode.NodeFont = new Font( SystemFonts.DefaultFont , FontStyle.Regular );
        }

        // Here xn still equals xmlNode, so a leaf takes its title from its own first attribute.
        treeNode.Text = xn.Attributes[0].Value; //set title
      }
    }
  }
}
