/*
 * These xUnit tests check the engine's enrolment, 1:1 verification, cache DB, template encoding,
 * file saving and card block behaviour through its return values. xUnit builds a new EngineTests
 * per test, so each test gets its own started engine and empty temp directory, and Dispose ends
 * the engine and deletes the directory afterwards. The helpers write small text files as images,
 * so later assertions can compare bitmap output with that text.
 */
using System;
using System.IO;
using ZKFPEngXControl;
using Xunit;

namespace ZKFPEngXControl.Tests
{
	public class EngineTests : IDisposable
	{
		/// <summary>
		/// A fresh GUID keeps concurrently running test instances from sharing files.
		/// </summary>
		readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
		readonly ZKFPEngX fp = new ZKFPEngX();

		public EngineTests()
		{
			Directory.CreateDirectory(dir);
			fp.InitEngine();
		}

		public void Dispose()
		{
			fp.EndEngine();
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// With no content nothing is written, so the returned path names a missing file or an
		/// output target.
		/// </summary>
		string TempFile(string name, string content = null)
		{
			string path = Path.Combine(dir, name);
			if (content != null)
				File.WriteAllText(path, content);
			return path;
		}

		/// <summary>
		/// Images are named finger plus index, so "a" enrols a1, a2 and a3, and each one must be
		/// accepted.
		/// </summary>
		object Enrol(string finger)
		{
			fp.BeginEnroll();
			for (int i = 1; i <= 3; i++)
				Assert.True(fp.AddImageFile(TempFile(finger + i, "image of " + finger + i), 500));
			return fp.GetTemplate();
		}

		object Capture(string image)
		{
			fp.BeginCapture();
			Assert.True(fp.AddImageFile(TempFile(image, "image of " + image), 500));
			return fp.GetVerTemplate();
		}

		[Fact]
		public void EngineStarts()
		{
			ZKFPEngX engine = new ZKFPEngX();
			Assert.Equal(0, engine.InitEngine());
			engine.EndEngine();
		}

		[Fact]
		public void EnrolmentTakesThreeImages()
		{
			fp.BeginEnroll();
			// No template exists before images are added, and after two accepted images the string
			// form is still empty. The missing and empty files are rejected without counting, so
			// a3 still completes enrolment, giving three comma-separated parts.
			Assert.Null(fp.GetTemplate());
			Assert.True(fp.AddImageFile(TempFile("a1", "image of a1"), 500));
			Assert.False(fp.AddImageFile(TempFile("missing"), 500));
			Assert.False(fp.AddImageFile(TempFile("empty", ""), 500));
			Assert.True(fp.AddImageFile(TempFile("a2", "image of a2"), 500));
			Assert.Equal("", fp.GetTemplateAsString());
			Assert.True(fp.AddImageFile(TempFile("a3", "image of a3"), 500));
			string template = fp.GetTemplateAsString();
			Assert.Equal(3, template.Split(',').Length);
			Assert.Equal(template, fp.GetTemplate());
		}

		[Fact]
		public void CaptureVerifiesOneToOne()
		{
			object reg = Enrol("a");
			object ver = Capture("a2");
			// Starting at true lets the next assertion show that VerFinger set it to false.
			bool changed = true;
			Assert.True(fp.VerFinger(ref reg, ver, true, ref changed));
			Assert.False(changed);
			Assert.False(fp.VerFinger(ref reg, Capture("b1"), false, ref changed));
			Assert.True(fp.SaveTemplate(TempFile("reg"), reg));
			Assert.True(fp.SaveTemplate(TempFile("ver"), ver));
			Assert.True(fp.VerFingerFromFile(TempFile("reg"), TempFile("ver"), false, ref changed));
			Assert.False(fp.VerFingerFromFile(TempFile("reg"), TempFile("missing"), false, ref changed));
		}

		[Fact]
		public void IdentifiesOneToNFromStrings()
		{
			int db = fp.CreateFPCacheDB();
			Assert.True(db > 0);
			Enrol("a");
			Assert.Equal(1, fp.AddRegTemplateStrToFPCacheDB(db, 1, fp.GetTemplateAsString()));
			Enrol("b");
			Assert.Equal(1, fp.AddRegTemplateStrToFPCacheDB(db, 2, fp.GetTemplateAsString()));
			// db + 1 was never created, so registration there returns 0.
			Assert.Equal(0, fp.AddRegTemplateStrToFPCacheDB(db + 1, 3, fp.GetTemplateAsString()));
			string probe = fp.EncodeTemplate1(Capture("b3"));
			int score = 0, processed = 0, oneToOne = -1, total = 0;
			Assert.Equal(2, fp.IdentificationFromStrInFPCacheDB(db, probe, ref score, ref processed));
			Assert.Equal(33, score);
			Assert.Equal(2, processed);
			// An unenrolled finger yields -1 and resets score to 0.
			Assert.Equal(-1, fp.IdentificationFromStrInFPCacheDB(db, fp.EncodeTemplate1(Capture("c1")), ref score, ref processed));
			Assert.Equal(0, score);
			// The first removal returns 1, and a second removal of the same id returns 0. After
			// that the probe no longer identifies.
			Assert.Equal(1, fp.RemoveRegTemplateFromFPCacheDB(db, 2));
			Assert.Equal(0, fp.RemoveRegTemplateFromFPCacheDB(db, 2));
			Assert.Equal(-1, fp.IdentificationFromStrInFPCacheDB(db, probe, ref score, ref processed));
			// One template remains after the removal, and the first out-count reads 0.
			fp.GetTemplateCount(db, ref oneToOne, ref total);
			Assert.Equal(1, total);
			Assert.Equal(0, oneToOne);
			fp.FreeFPCacheDB(db);
			// Once freed, the handle rejects registrations just as an unknown handle does.
			Assert.Equal(0, fp.AddRegTemplateStrToFPCacheDB(db, 1, probe));
		}

		[Fact]
		public void EncodedTemplateDecodesAndVerifies()
		{
			object reg = fp.DecodeTemplate1(fp.EncodeTemplate1(Enrol("a")));
			bool changed = false;
			Assert.True(fp.VerFinger(ref reg, Capture("a1"), false, ref changed));
		}

		[Fact]
		public void SavedFilesFeedTheCacheDB()
		{
			Assert.True(fp.SaveTemplate(TempFile("reg"), Enrol("a")));
			fp.SaveBitmap(TempFile("bitmap"));
			// SaveBitmap writes the last added image, which is a3 from Enrol.
			Assert.Equal("image of a3", File.ReadAllText(TempFile("bitmap")));
			int db = fp.CreateFPCacheDB(), score = 0, processed = 0;
			Assert.Equal(1, fp.AddRegTemplateFileToFPCacheDB(db, 7, TempFile("reg")));
			Assert.Equal(0, fp.AddRegTemplateFileToFPCacheDB(db, 8, TempFile("missing")));
			// The identification returns the id given at registration, 7, not a position in the
			// DB.
			Assert.Equal(7, fp.IdentificationInFPCacheDB(db, Capture("a1"), ref score, ref processed));
		}

		[Fact]
		public void DongleIsAbsent()
		{
			Assert.False(fp.DongleIsExist());
		}

		[Fact]
		public void CardBlocksAreReadBack()
		{
			byte[] key = new byte[6], data = new byte[32], back = new byte[32];
			for (int i = 0; i < data.Length; i++)
				data[i] = (byte)(i + 1);
			// Data bytes 1 through 32 are written and read back unchanged. The same calls with 63
			// in place of 62 are expected to fail.
			Assert.True(fp.MF_PCDWrite(0, 0, 0, 62, 2, ref key[0], ref data[0]));
			Assert.True(fp.MF_PCDRead(0, 0, 0, 62, 2, ref key[0], ref back[0]));
			Assert.Equal(data, back);
			Assert.False(fp.MF_PCDWrite(0, 0, 0, 63, 2, ref key[0], ref data[0]));
			Assert.False(fp.MF_PCDRead(0, 0, 0, 63, 2, ref key[0], ref back[0]));
		}
	}
}
