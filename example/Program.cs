/*
 * Runs one engine through a full enrol, identify and verify sequence on seven image paths,
 * printing each call's result. InitEngine comes first. Each BeginEnroll or BeginCapture precedes
 * the AddImageFile calls it collects, and GetTemplate or GetVerTemplate then reads the result. The
 * cache DB handle is freed before EndEngine.
 */
using System;
using ZKFPEngXControl;

namespace ZKFPEngXControl.Example
{
	// Enrols two fingers from three images each, registers them in a cache DB,
	// then identifies a seventh image among them and verifies it 1:1 against the first.
	class Program
	{
		static int Main(string[] args)
		{
			// Any other argument count prints usage and exits with code 1 before the engine is
			// touched.
			if (args.Length != 7)
			{
				Console.Error.WriteLine("usage: Example.exe F1 F1 F1 F2 F2 F2 PROBE (image files)");
				return 1;
			}
			ZKFPEngX fp = new ZKFPEngX();
			Console.WriteLine("InitEngine: " + fp.InitEngine());
			int db = fp.CreateFPCacheDB();
			// Kept because VerFinger later needs the first finger's template as a ref argument.
			object first = null;
			for (int finger = 1; finger <= 2; finger++)
			{
				fp.BeginEnroll();
				// Finger 1 reads args[0..2] and finger 2 reads args[3..5], which leaves args[6]
				// for the probe.
				for (int i = finger * 3 - 3; i < finger * 3; i++)
					Console.WriteLine("image " + args[i] + ": " + fp.AddImageFile(args[i], 500));
				object template = fp.GetTemplate();
				if (finger == 1)
					first = template;
				Console.WriteLine("finger " + finger + " registered: " + fp.AddRegTemplateToFPCacheDB(db, finger, template));
			}
			fp.BeginCapture();
			Console.WriteLine("probe " + args[6] + ": " + fp.AddImageFile(args[6], 500));
			object probe = fp.GetVerTemplate();
			int score = 0, processed = 0;
			// The matched FPID is returned, and score and processed are filled through ref.
			int fpid = fp.IdentificationInFPCacheDB(db, probe, ref score, ref processed);
			Console.WriteLine("identified FPID: " + fpid + " (score " + score + ", " + processed + " compared)");
			bool changed = false;
			Console.WriteLine("1:1 against finger 1: " + fp.VerFinger(ref first, probe, false, ref changed));
			fp.FreeFPCacheDB(db);
			fp.EndEngine();
			return 0;
		}
	}
}
