using System;
using LoadCalc;
using Xunit;

namespace RobotLoad.Tests
{
	public class LoadCalcTests
	{
		[Fact]
		public void LoadDataParsesAndWritesRapid()
		{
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
			Assert.Throws<FormatException>(() => LoadData.Parse("[12.5,[0,10,-250.5],[1,0,0,0],0.1,0.2]"));
			Assert.Throws<FormatException>(() => ToolData.Parse("[TRUE,[[1,2,3],[1,0,0,0]],[5,[0,8,71.25],[1,0,0,0],0,0,0,1,2,3]]"));
			Assert.False(LoadData.TryParse("", out var none));
			Assert.Null(none);
		}

		[Fact]
		public void ArmloadParsesMetresAndWritesMillimetres()
		{
			var arm = Armload.Parse("-name \"armload0\"  -mass 370  -mass_centre_x 0.0919 -mass_centre_y 0.0 -mass_centre_z 0.6446");
			Assert.Equal("armload0", arm.name);
			Assert.Equal(370, arm.mass);
			Assert.Equal(644.6, arm.cog.z, 6);
			var text = new Armload("a1", 20, new Cartesian(1, 2, 3)).ToString();
			Assert.Equal("-name \"a1\"  -mass 20 -mass_centre_x 1 -mass_centre_y 2\\\r\n -mass_centre_z 3", text);
			Assert.Throws<FormatException>(() => Armload.Parse("-name \"x\""));
		}

		[Fact]
		public void WarningLevelAppliesOnlyToWarningChecks()
		{
			double saved = NumberParse.WarningLevel;
			try
			{
				NumberParse.WarningLevel = 0.80;
				Assert.True(NumberParse.TooHighPercentage(0.86, CheckType.Warning));
				Assert.False(NumberParse.TooHighPercentage(0.86, CheckType.NotApproved));
				Assert.False(NumberParse.TooHighPercentage(1.004, CheckType.ErrorCheck));
				Assert.True(NumberParse.TooHighPercentage(1.006, CheckType.CheckReorient));
				Assert.Equal(CheckType.Warning, CheckType.CheckReorientWarning);
			}
			finally
			{
				NumberParse.WarningLevel = saved;
			}
		}
	}
}
