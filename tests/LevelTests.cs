/*
 * Runs Main with level, vehicle and event arguments, captures its output and checks the printed
 * state. PlayerPrefs, Time and the detector are static, so values set before a run carry into it
 * and game time keeps growing.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Program;

public class LevelTests
{
	static string Run(params string[] args)
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Main(args);
		return output.ToString();
	}

	[Fact]
	public void LevelStart()
	{
		Assert.Contains("Grass: minimap timeGosterge bike3 yes", Run("3", "2", "Grass"));
		Assert.Contains("Grass: minimap timeGosterge bike1 bike2 bike3 bike4 bike5 yes", Run("3", "9", "Grass"));
	}

	[Fact]
	public void RaceTimer()
	{
		// With no events Main runs no frame, so the test steps one itself.
		Run("1", "0");
		Time.Step(0.75f);
		detector.gameObject.SendMessage("Update");
		Assert.Equal("0", detector.zamantext.text);
	}

	[Fact]
	public void FinishLine()
	{
		// Kept by the static PlayerPrefs, so the finish adds para=300 to give 350.
		PlayerPrefs.SetInt("GameScore", 50);
		Assert.Contains("Rock: final bike1 yes next zamantext=1 finalzaman=1 level=3 para=300 GameScore=350 LevelAcildi=4", Run("3", "0", "Finish", "Finish", "Rock"));
		Assert.Contains("LevelAcildi=4", Run("1", "0", "Finish"));
	}

	[Fact]
	public void RidingOnGround()
	{
		Assert.Contains("ways: minimap timeGosterge bike1 yes no next zamantext=3 ", Run("1", "0", "Grass", "Street", "ways"));
	}

	[Fact]
	public void Crash()
	{
		PlayerPrefs.SetInt("GameScore", 50);
		Assert.Contains("Rock: final bike1 no zamantext=1 finalzaman= level= para= GameScore=50", Run("3", "0", "Rock"));
	}

	[Fact]
	public void RestartButton()
	{
		Assert.Contains("Yeniden: minimap timeGosterge bike1 yes no next zamantext= ", Run("1", "0", "Rock", "Yeniden"));
	}

	[Fact]
	public void MenuButton()
	{
		Assert.Contains("LoadLevel MainMenu", Run("1", "0", "MenuDon"));
	}

	[Fact]
	public void TimedRemoval()
	{
		// Twenty events of four 0.25 s frames give twenty seconds of game time for the timed
		// removal.
		Assert.EndsWith("Destroy gone", Run(new[] { "1", "0" }.Concat(Enumerable.Repeat("Grass", 20)).ToArray()).TrimEnd());
	}
}
