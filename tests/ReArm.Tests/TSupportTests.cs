using System;
using System.IO;
using Mivenix.Support;
using Mivenix.Support.Controls;
using Xunit;

namespace Mivenix.ReArm.Tests
{
	public class TSupportTests
	{
		[Fact]
		public void MemIniFileReadsInAnyCaseWithDefaultsAndWritesBack()
		{
			string sFileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
			File.WriteAllText(sFileName, "[Second]\r\nName = Value\r\n[first]\r\nFlag=0\r\nCount=x\r\n");
			var Ini = new TMemIniFile(sFileName);
			try
			{
				var Sections = new TStringList();
				Ini.ReadSections(Sections);
				Assert.Equal(new[] {"Second", "first"}, Sections);
				Assert.Equal("Value", Ini.ReadString("SECOND", "name", ""));
				Assert.Equal("none", Ini.ReadString("Second", "Missing", "none"));
				Assert.Equal(5, Ini.ReadInteger("First", "Count", 5));
				Assert.False(Ini.ReadBool("FIRST", "flag", true));
				Assert.True(Ini.ReadBool("First", "Missing", true));
				Ini.WriteBool("Third", "On", true);
				Ini.WriteInteger("first", "COUNT", 3);
				Ini.UpdateFile();
			}
			finally { Ini.Dispose(); }

			var Again = new TMemIniFile(sFileName);
			try
			{
				Assert.Equal("1", Again.ReadString("third", "on", ""));
				Assert.Equal(3, Again.ReadInteger("First", "Count", 0));
				Assert.Equal("Value", Again.ReadString("Second", "Name", ""));
			}
			finally { Again.Dispose(); }
		}

		[Fact]
		public void ProgressBarResetGoesBackToZero()
		{
			var ProgressBar = new TProgressBar {Value = 40};
			ProgressBar.Reset();
			Assert.Equal(0, ProgressBar.Value);
		}
	}
}
