/*
 * Eight named values, Play through ad, numbered 0 to 7.
 */
using UnityEngine;

public enum Status {Play,Rate,More,Facebook ,Start,Back,Share,ad };  
