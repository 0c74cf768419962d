/*
 * Checks that DataBinding reads back an int it stored while PlayerPrefs gives an empty string for
 * that key. It also checks that after one 0.02 s step every placed object lies on the z axis at
 * 240 or beyond, level in x and y, and turned about z by a multiple of 60 degrees.
 */
using System;
using UnityEngine;
using Xunit;

public class BuildTests : Scene
{
    [Fact]
    public void DataBindingKeepsIntsEncrypted()
    {
        DataBinding.SetInt("BuildTests", 42);
        Assert.Equal(42, DataBinding.GetInt("BuildTests"));
        Assert.Equal("", PlayerPrefs.GetString("BuildTests"));
        Assert.Equal(0, DataBinding.GetInt("NoSuchName"));
    }

    [Fact]
    public void ToyManagerLaysRowsFrom240OnTheTubeFaces()
    {
        World();
        Host.Step(0.02f);
        GameObject[] placed = Placed();
        Assert.NotEmpty(placed);
        foreach (GameObject g in placed)
        {
            Vector3 p = g.transform.position;
            Vector3 e = g.transform.eulerAngles;
            Assert.True(p.z >= 240f && p.x == 0f && p.y == 0f);
            Assert.True(Math.Abs(e.x) < 0.01f && Math.Abs(e.y) < 0.01f);
            // e.z / 60 must be within 0.001 of a whole number: 120 gives 2 and passes, 90 gives
            // 1.5 and fails.
            Assert.True(Math.Abs(e.z / 60f - Math.Round(e.z / 60f)) < 0.001f, g.name + " " + e.z);
        }
        Assert.Contains(placed, g => g.transform.position.z == 240f);
    }
}
