/*
 * Tests two things: that a Reflector passes each message to its Subscribers by message type, and
 * that the plug-in builds tree-view nodes from workspace XML. Recorder adds "name:type:msg" to a
 * list that all recorders share, so the order of delivery across subscribers can be checked.
 */
using System.Collections.Generic;
using System.Xml;
using PlugInLib;
using ReflectorLib;
using SubscriberLib;
using Xunit;

namespace RobotLoad.Tests
{
	public class ReflectorTests
	{
		class Recorder : Subscriber
		{
			readonly string _name;
			readonly List<string> _log;
			public Recorder(string name, List<string> log) { _name = name; _log = log; }
			public void OnReflectMsg(string msgType, string msg) { _log.Add(_name + ":" + msgType + ":" + msg); }
		}

		[Fact]
		public void DeliversByTypeAndToAllInSubscriptionOrderUntilUnsubscribed()
		{
			var log = new List<string>();
			var reflector = new Reflector();
			// The handle that Subscribe returns is kept so the later UnSubscribe calls can remove
			// this subscriber.
			int all = reflector.Subscribe(new Recorder("all", log), "MSGTYPE_ALL");
			reflector.Subscribe(new Recorder("load", log), "MSGTYPE_LOAD");
			reflector.Subscribe(new Recorder("other", log), "MSGTYPE_OTHER");

			reflector.ReflectMsg("MSGTYPE_LOAD", "x");
			// The MSGTYPE_ALL subscriber gets the LOAD message too, and ahead of the LOAD
			// subscriber because it subscribed first. The OTHER subscriber gets nothing.
			Assert.Equal(new[] { "all:MSGTYPE_LOAD:x", "load:MSGTYPE_LOAD:x" }, log);

			log.Clear();
			reflector.UnSubscribe(all);
			// A second UnSubscribe with the same handle must not throw.
			reflector.UnSubscribe(all);
			reflector.ReflectMsg("MSGTYPE_OTHER", "y");
			Assert.Equal(new[] { "other:MSGTYPE_OTHER:y" }, log);
		}

		[Fact]
		public void TreeViewInfoBuildsWorkspaceNodesWithImages()
		{
			var doc = new XmlDocument();
			// Only the file name of the workspace path, cell.rws, should show in the root node's
			// text.
			doc.LoadXml("<workspace name='/data/cell.rws'><project name='P1'><robot name='R1'/>" +
				"<loadcase name='LC1'><load name='T' type='TOOL'/><load name='P' type='PAYLOAD'/><load name='A' type='ARMLOAD'/></loadcase>" +
				"</project></workspace>");

			var root = PlugIn.CreateTreeViewInfo(doc);

			Assert.Equal("RobotWorkspace (cell.rws)", root.Text);
			Assert.Equal(0, root.ImageIndex);
			var project = root.Nodes[0];
			Assert.Equal(("P1", 1), (project.Text, project.ImageIndex));
			Assert.Equal(("R1", 2), (project.Nodes[0].Text, project.Nodes[0].ImageIndex));
			var loadCase = project.Nodes[1];
			Assert.Equal(("LC1", 3), (loadCase.Text, loadCase.ImageIndex));
			// Loads come out in XML order T, P, A, so their expected images are TOOL 5, PAYLOAD 4
			// and ARMLOAD 6.
			Assert.Equal(new[] { 5, 4, 6 }, new[] { loadCase.Nodes[0].ImageIndex, loadCase.Nodes[1].ImageIndex, loadCase.Nodes[2].ImageIndex });
		}
	}
}
