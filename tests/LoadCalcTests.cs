/*
 * Checks the LoadCalc value types without any window. It covers parsing and writing RAPID loaddata
 * and tooldata, armload text given in metres, the warning level in percentage checks, Euler ZYX
 * and quaternion conversions, tool poses read from load XML and the number parser's tolerance for
 * commas, units and junk. Each test builds its input inline and compares it with exact expected
 * values. One test changes the static WarningLevel and restores it in a finally block; the tests
 * run one at a time for that reason.
 */
using System;
using System.Linq;
using System.Xml;
using LoadCalc;
using Xunit;

namespace RobotLoad.Tests
{
	public class LoadCalcTests
	{
		[Fact]
		public void LoadDataParsesAndWritesRapid()
		{
			// The trailing semicolon is accepted when parsing; ToString(true) writes the PERS
			// declaration with the name, without it.
			var load = LoadData.Parse("PERS loaddata grip1:=[12.5,[0,10,-250.5],[1,0,0,0],0.1,0.2,0.3];");
			Assert.Equal("grip1", load.name);
			Assert.Equal(12.5, load.mass);
			Assert.Equal(-250.5, load.cog.z);
			Assert.Equal(0.3, load.iz);
			Assert.Equal("PERS loaddata grip1:=[12.5,[0,10,-250.5],[1,0,0,0],0.1,0.2,0.3]", load.ToString(true));
		}

		[Fact]
		public void ToolDataParsesAndWritesRapid()
		{
			var tool = ToolData.Parse("PERS tooldata gun:=[TRUE,[[160,20,281.75],[1,0,0,0]],[5,[0,8,71.25],[1,0,0,0],0,0,0]];");
			Assert.True(tool.robhold);
			Assert.Equal(281.75, tool.tframe.pos.z);
			Assert.Equal(5, tool.tload.mass);
			Assert.Equal("PERS tooldata gun:=[TRUE,[[160,20,281.75],[1,0,0,0]],[5,[0,8,71.25],[1,0,0,0],0,0,0]]", tool.ToString(true));
		}

		[Fact]
		public void WrongCountOfNumbersIsRejected()
		{
			// Only two of the three inertia values are given after the orientation, one number
			// short.
			Assert.Throws<FormatException>(() => LoadData.Parse("[12.5,[0,10,-250.5],[1,0,0,0],0.1,0.2]"));
			// Three numbers too many in the tload part are rejected as well.
			Assert.Throws<FormatException>(() => ToolData.Parse("[TRUE,[[1,2,3],[1,0,0,0]],[5,[0,8,71.25],[1,0,0,0],0,0,0,1,2,3]]"));
			// TryParse on empty text returns false and sets the out value to null instead of
			// throwing.
			Assert.False(LoadData.TryParse("", out var none));
			Assert.Null(none);
		}

		[Fact]
		public void ArmloadParsesMetresIntoMillimetresAndWritesTheCogItHolds()
		{
			// Centre coordinates are read in metres and kept in millimetres, so 0.6446 becomes
			// 644.6, compared to six decimals to allow for floating-point rounding.
			var arm = Armload.Parse("-name \"armload0\"  -mass 370  -mass_centre_x 0.0919 -mass_centre_y 0.0 -mass_centre_z 0.6446");
			Assert.Equal("armload0", arm.name);
			Assert.Equal(370, arm.mass);
			Assert.Equal(644.6, arm.cog.z, 6);
			var text = new Armload("a1", 20, new Cartesian(1, 2, 3)).ToString();
			// Written back, the cog (1, 2, 3) is printed unconverted, with a backslash and line
			// break before -mass_centre_z.
			Assert.Equal("-name \"a1\"  -mass 20 -mass_centre_x 1 -mass_centre_y 2\\\r\n -mass_centre_z 3", text);
			// A name with no mass or centre fails with a FormatException.
			Assert.Throws<FormatException>(() => Armload.Parse("-name \"x\""));
		}

		[Fact]
		public void WarningLevelAppliesOnlyToWarningChecks()
		{
			double saved = NumberParse.WarningLevel;
			try
			{
				// With the level at 0.80, a Warning check flags 0.86 and a NotApproved check does
				// not. ErrorCheck lets 1.004 pass, and CheckReorient flags 1.006.
				NumberParse.WarningLevel = 0.80;
				Assert.True(NumberParse.TooHighPercentage(0.86, CheckType.Warning));
				Assert.False(NumberParse.TooHighPercentage(0.86, CheckType.NotApproved));
				Assert.False(NumberParse.TooHighPercentage(1.004, CheckType.ErrorCheck));
				Assert.True(NumberParse.TooHighPercentage(1.006, CheckType.CheckReorient));
			}
			finally
			{
				// Restored in a finally block, because the level is static and shared by the other
				// tests.
				NumberParse.WarningLevel = saved;
			}
		}

		[Fact]
		public void EulerAnglesAndQuaternionsTurnIntoEachOther()
		{
			// A round trip from Euler angles to a quaternion and back gives the same angles.
			Assert.Equal("[30,20,10]", new EulerZYX(30, 20, 10).ToQuaternion().ToEulerZYX().ToString());
			// At Y = +-90 only Z - X (or Z + X) counts; Z is set to 0.
			Assert.Equal("[0,90,-10]", new EulerZYX(10, 90, 0).ToQuaternion().ToEulerZYX().ToString());
			// At Y = -90, Z 10 and X 30 come back as X 40, because Z + X is the part that counts.
			Assert.Equal("[0,-90,40]", new EulerZYX(10, -90, 30).ToQuaternion().ToEulerZYX().ToString());
			// Half turns about one axis give unit quaternions with the scalar first: Y gives the
			// third component, X the second and Z the last.
			Assert.Equal(new Quaternion(0, 0, 1, 0), new EulerZYX(0, 180, 0).ToQuaternion());
			Assert.Equal(new Quaternion(0, 1, 0, 0), new EulerZYX(0, 0, 180).ToQuaternion());
			Assert.Equal(new Quaternion(0, 0, 0, 1), new EulerZYX(180, 0, 0).ToQuaternion());
			var z90 = new EulerZYX(90, 0, 0).ToQuaternion();
			// A quarter turn about Z takes the x axis to the y axis, and the same turn twice is
			// the half turn about Z.
			Assert.Equal(new Cartesian(0, 1, 0), z90.CartesianRotation(new Cartesian(1, 0, 0)));
			Assert.Equal(new Quaternion(0, 0, 0, 1), z90.Multiply(z90));
			// A full turn comes back with a positive scalar part.
			Assert.Equal(new Quaternion(), new EulerZYX(180, 0, 0).ToQuaternion().Multiply(new EulerZYX(180, 0, 0).ToQuaternion()));
		}

		[Fact]
		public void ToolPoseComesFromTheToolInMetresAndChainsPoses()
		{
			var doc = new XmlDocument();
			// TCPy '0,5' uses a decimal comma, and the TCP values are millimetres, so the expected
			// pose holds 0.1, 0.0005 and 0.2 metres.
			doc.LoadXml("<l><load type='PAYLOAD' /><load type='TOOL' TCPx='100' TCPy='0,5' TCPz='200' TCPq1='0.5' TCPq2='0.5' TCPq3='0.5' TCPq4='0.5' /></l>");
			var loads = doc.DocumentElement.ChildNodes;
			var tool = new Pose(new Cartesian(0.1, 0.0005, 0.2), new Quaternion(0.5, 0.5, 0.5, 0.5));
			Assert.Equal(tool, Pose.GetToolPose(loads, true));
			// For PAYLOAD GetAddPose returns the tool's pose, and for TOOL it returns the identity
			// pose.
			Assert.Equal(tool, Pose.GetAddPose("PAYLOAD", loads));
			Assert.Equal(new Pose(), Pose.GetAddPose("TOOL", loads));
			var z90 = new Pose(new Cartesian(100, 0, 0), new EulerZYX(90, 0, 0).ToQuaternion());
			var x10 = new Pose(new Cartesian(10, 0, 0), new Quaternion());
			// Multiply applies the right pose in the frame of the left: z90 then x10 moves 10
			// along the turned x axis, which is world y, giving (100,10,0), while the other order
			// just adds the two x offsets to 110.
			Assert.Equal(new Cartesian(100, 10, 0), z90.Multiply(x10).pos);
			Assert.Equal(new Cartesian(110, 0, 0), x10.Multiply(z90).pos);
		}

		[Fact]
		public void NumbersParseWithCommaOrPointAndFallBackToTheFirstNumber()
		{
			// In order: comma or point as the decimal mark, an exponent with spaces, a trailing
			// unit, a number inside text with a decimal comma (-7.25), "1,234.5" read as its first
			// number 1.234, and no digits or empty text read as 0.
			Assert.Equal(new[] { 1.5, 1.5, -25, 12.5, -7.25, 1.234, 0, 0 },
				new[] { "1,5", "1.5", " -2.5e1 ", "12.5mm", "x-7,25y", "1,234.5", "abc", "" }.Select(NumberParse.Parse));
			// The tolerance lies between four and six ten-thousandths: 1.0004 counts as inside 1,
			// 1.0006 does not.
			Assert.True(NumberParse.DistanceInside(1.0004, 1));
			Assert.False(NumberParse.DistanceInside(1.0006, 1));
		}
	}
}
