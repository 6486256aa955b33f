/// <summary>
/// Karma power-ups, numbered as the karma chip sprites (img_icon_karma_N). Ground, Cossack and Tiki
/// change to Jungle, Pharao and Sail once quest cards 41, 51 and 61 are revealed.
/// </summary>
public enum KarmaType
{
	Ice = 1,
	Mad = 2,
	Zoomb = 3,
	Zen = 4,
	Volcano = 5,
	Ground = 7,
	Cossack = 8,
	Tiki = 9,
	Baloon = 10,
	Jungle = 11,
	Pharao = 12,
	Sail = 13
}
