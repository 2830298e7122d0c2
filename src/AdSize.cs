/*
 * Serializable enum of six named sizes, numbered one through six.
 */
using System;

[Serializable]
public enum AdSize
{
  BANNER = 1,
  FULL_BANNER = 2,
  LEADERBOARD = 3,
  MEDIUM_RECTANGLE = 4,
  SMART_BANNER = 5,
  WIDE_SKYSCRAPER = 6
}
