// Does the engine's part for one scene: builds its objects, stores the chosen level, calls Start,
// steps physics against the touched object and prints what came out.
// Arguments: the level, the tag of the object touched, the number of contact steps.
using System;
using UnityEngine;
using UnityEngine.UI;

var ins1 = new Sprite { name = "ins1" };
var scenePaint = new Texture { name = "ScenePaint" };
var materials = new[] { new Material { name = "TruckBody" }, new Material { name = "TruckWheels" } };
foreach (var material in materials) material.SetTexture("_MainTex", scenePaint);
var instruction = new Instruction
{
    InstructImage = new Image { sprite = ins1 },
    ins1 = ins1,
    ins2 = new Sprite { name = "ins2" },
    GreenTruck = new Texture { name = "GreenTruck" },
    RedTruck = new Texture { name = "RedTruck" },
    TruckMaterials = materials,
};
var gameOver = new GameOver { LevelFailPanel = new GameObject() };
gameOver.LevelFailPanel.SetActive(false);
var touched = new Collision { gameObject = new GameObject { tag = args[1] } };

PlayerPrefs.SetInt("Level", int.Parse(args[0]));
instruction.SendMessage("Start");
gameOver.SendMessage("Start");
Console.WriteLine($"Instruction: {instruction.InstructImage.sprite.name}");
foreach (var material in materials)
    Console.WriteLine($"{material.name}: {material.GetTexture("_MainTex").name}");

int steps = 0, contacts = int.Parse(args[2]);
while (steps < contacts && Time.timeScale != 0)
{
    gameOver.SendMessage("OnCollisionStay", touched);
    steps++;
}
Console.WriteLine($"Steps: {steps}, time scale: {Time.timeScale}, fail panel shown: "
    + $"{gameOver.LevelFailPanel.activeSelf}, ads requested: {AdsManager.Instance.Requests}");
