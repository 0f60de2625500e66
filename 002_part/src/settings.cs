/*
 * Holds static state for the whole process: default wall height 2.7 and depth 0.5, plus ArrayLists
 * for lines, wall properties, squares and their label texts, coordinates and line points. All the
 * lists start empty.
 */
using System;
using System.Collections;

public static class settings
{
    [NonSerialized]
    public static ArrayList linesArray = new ArrayList();
    [NonSerialized]
    public static ArrayList wallsPropertiesArray = new ArrayList();
    [NonSerialized]
    public static float walls_height = 2.7f;
    [NonSerialized]
    public static float walls_depth = 0.5f;
    [NonSerialized]
    public static ArrayList squaresArr = new ArrayList();
    [NonSerialized]
    public static ArrayList squaresLabelsTextArr = new ArrayList();
    [NonSerialized]
    public static ArrayList squaresLabelsCordsArr = new ArrayList();
    [NonSerialized]
    public static ArrayList squaresWhatLinePointsArr = new ArrayList();
}
