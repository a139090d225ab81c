using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Test helpers: a fresh scene with empty prefs and a new save, frames, printed output, a paid store.
/// </summary>
static class Play
{
	public static GameScene Fresh()
	{
		PlayerPrefs.DeleteAll();
		typeof(SLWiz).GetField("s_save", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Time.timeScale = 1f;
		GameScene scene = GameScene.Build();
		Frames.Step(1f / 32f);
		return scene;
	}

	/// <summary>Frames of 1/32 s, so that frame times are exact and no Invoke falls due on a frame's edge.</summary>
	public static void Run(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds * 32); i++)
			Frames.Step(1f / 32f);
	}

	public static string Printed(Action action)
	{
		TextWriter was = System.Console.Out;
		StringWriter printed = new StringWriter();
		System.Console.SetOut(printed);
		try { action(); }
		finally { System.Console.SetOut(was); }
		return printed.ToString();
	}

	public static void Paid(Action action)
	{
		BillingSdk.AnswerPaidForTests(true);
		try { action(); }
		finally { BillingSdk.AnswerPaidForTests(false); }
	}

	public static int Count(string text, string part)
	{
		return text.Split(part).Length - 1;
	}
}
