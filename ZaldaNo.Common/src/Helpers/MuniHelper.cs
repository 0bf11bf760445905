/*
 * Holds two fixed lookup maps, one from county and one from service district to municipalities,
 * and answers lookups in both directions. Forward lookups index a map directly, so they need a key
 * that is present: HasMunicipalities guards the county case, and callers must pass one of the five
 * district keys. Reverse lookups scan every list for the municipality and return null when no list
 * holds it. The two maps are independent, so a municipality can appear under a district without
 * appearing under any county, as TownConesville does, and GetCounty and GetDistrict can then
 * disagree about whether a municipality is known.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZaldaNo.Common.Helpers
{
	public static class MuniHelper
	{ 
		/// <summary>
		/// County map, built once at type initialization and only read by the methods below. Its
		/// keys are the eight counties Albany, Columbia, Dutchess, Greene, Orange, Putnam, Sullivan
		/// and Ulster; any other County value is absent, so HasMunicipalities returns false for it
		/// and GetMunisInCounty throws. The lists are not sorted, and callers receive these very
		/// List instances.
		/// </summary>
		private static readonly Dictionary<County, List<Municipality>> countyToMuni =
			new Dictionary<County, List<Municipality>>()
			{
				{
					County.Albany,
					new List<Municipality>()
					{
						Municipality.TownCoeymans,
						Municipality.VillageRavena,
						Municipality.TownWesterlo,
						Municipality.TownRensselaerville,
						Municipality.TownBerne
					}
				},
				{
					 County.Columbia,
					 new List<Municipality>()
					 {
						 Municipality.TownGallatin,
						 Municipality.TownAncram,
						 Municipality.TownClermont
					 }
				},
				{
					County.Dutchess,
					new List<Municipality>()
					{
						Municipality.TownPoughkeepsie,
						Municipality.CityPoughkeepsie,
						Municipality.TownRedHook,
						Municipality.VillageMillbrook,
						Municipality.TownUnionVale,
						Municipality.TownLagrange,
						Municipality.TownFishkill,
						Municipality.VillageTivoli,
						Municipality.TownNorthEast,
						Municipality.TownMilan,
						Municipality.TownPinePlains,
						Municipality.VillageRedHook,
						Municipality.TownRhinebeck,
						Municipality.VillageMillerton,
						Municipality.TownStanford,
						Municipality.VillageRhinebeck,
						Municipality.TownClinton,
						Municipality.TownHydePark,
						Municipality.TownWashington,
						Municipality.TownPleasantValley,
						Municipality.VillageFishkill,
						Municipality.CityBeacon,
						Municipality.TownEastFishkill,
						Municipality.TownWappinger,
						Municipality.VillageWappingersFalls,
						Municipality.TownAmenia,
						Municipality.TownBeekman,
						Municipality.TownDover
					}
				},
				{
					County.Greene,
					new List<Municipality>()
					{
						Municipality.TownNewBaltimore,
						Municipality.TownGreenville,
						Municipality.TownDurham,
						Municipality.TownCoxsackie,
						Municipality.VillageCoxsackie,
						Municipality.TownCairo,
						Municipality.TownAthens,
						Municipality.TownLexington,
						Municipality.VillageAthens,
						Municipality.TownJewett,
						Municipality.TownCatskill,
						Municipality.TownHunter,
						Municipality.VillageCatskill,
						Municipality.VillageHunter,
						Municipality.VillageTannersville
					}
				},
				{
					County.Orange,
					new List<Municipality>()
					{
						Municipality.TownChester,
						Municipality.TownCornwall,
						Municipality.VillageCornwallOnHudson,
						Municipality.CityNewburgh,
						Municipality.TownNewburgh,
						Municipality.TownNewWindsor,
						Municipality.TownMontgomery,
						Municipality.TownHamptonburgh,
						Municipality.TownHighlands,
						Municipality.VillageHighlandFalls,
						Municipality.VillageMontgomery,
						Municipality.VillageMaybrook,
						Municipality.VillageWalden,
						Municipality.TownBloomingGrove,
						Municipality.TownGoshen,
						Municipality.TownWoodbury
					}
				},
				{
					County.Putnam,
					new List<Municipality>()
					{
						Municipality.TownCarmel,
						Municipality.TownPhilipstown,
						Municipality.VillageNelsonville,
						Municipality.VillageColdSpring,
						Municipality.TownPutnamValley,
						Municipality.TownKent
					}
				},
				{
					County.Sullivan,
					new List<Municipality>()
					{
						Municipality.TownNeversink,
						Municipality.TownFallsburg
					}
				},
				{
					County.Ulster,
					new List<Municipality>()
					{
						Municipality.TownSaugerties,
						Municipality.TownWoodstock,
						Municipality.VillageSaugerties,
						Municipality.TownPlattekill,
						Municipality.TownMarlborough,
						Municipality.TownLloyd,
						Municipality.VillageNewPaltz,
						Municipality.TownGardiner,
						Municipality.VillageEllenville,
						Municipality.TownDenning,
						Municipality.TownUlster,
						Municipality.TownHurley,
						Municipality.TownOlive,
						Municipality.TownKingston,
						Municipality.TownMarbletown,
						Municipality.CityKingston,
						Municipality.TownEsopus,
						Municipality.TownRochester,
						Municipality.TownRosendale,
						Municipality.TownWawarsing,
						Municipality.TownNewPaltz,
						Municipality.TownShawangunk,
						Municipality.TownShandaken
					}
				}

			}
		;

		/// <summary>
		/// District map, keyed by the five districts Catskill, Fishkill, Kingston, Newburgh and
		/// Poughkeepsie. Districts cut across county lines: Catskill mixes Albany and Greene
		/// municipalities, Fishkill mixes Dutchess and Putnam ones, and Kingston takes the two
		/// Sullivan towns, so a district cannot be derived from a county. GetDistrict searches each
		/// list in full, so membership matters and position does not.
		/// </summary>
		private static readonly Dictionary<District, List<Municipality>> districtToMuni =
			new Dictionary<District, List<Municipality>>()
			{
				{
					District.Catskill,
					new List<Municipality>()
					{
						Municipality.TownCoeymans,
						Municipality.VillageRavena,
						Municipality.TownNewBaltimore,
						Municipality.TownGreenville,
						Municipality.TownDurham,
						Municipality.TownCoxsackie,
						Municipality.VillageCoxsackie,
						Municipality.TownCairo,
						Municipality.TownAthens,
						Municipality.TownLexington,
						Municipality.VillageAthens,
						Municipality.TownJewett,
						Municipality.TownCatskill,
						Municipality.TownHunter,
						Municipality.VillageCatskill,
						Municipality.VillageHunter,
						Municipality.VillageTannersville,
						Municipality.TownWesterlo,
						Municipality.TownRensselaerville,
						Municipality.TownBerne,
						Municipality.TownConesville
					}
				},
				{
					District.Fishkill,
					new List<Municipality>()
					{
						Municipality.TownFishkill,
						Municipality.TownPhilipstown,
						Municipality.VillageFishkill,
						Municipality.CityBeacon,
						Municipality.TownEastFishkill,
						Municipality.TownWappinger,
						Municipality.VillageWappingersFalls,
						Municipality.VillageNelsonville,
						Municipality.VillageColdSpring,
						Municipality.TownPutnamValley,
						Municipality.TownKent
					}
				},
				{
					District.Kingston,
					new List<Municipality>()
					{
						Municipality.TownSaugerties,
						Municipality.TownWoodstock,
						Municipality.VillageSaugerties,
						Municipality.VillageEllenville,
						Municipality.TownDenning,
						Municipality.TownUlster,
						Municipality.TownHurley,
						Municipality.TownOlive,
						Municipality.TownKingston,
						Municipality.TownNeversink,
						Municipality.TownMarbletown,
						Municipality.CityKingston,
						Municipality.TownEsopus,
						Municipality.TownRochester,
						Municipality.TownRosendale,
						Municipality.TownWawarsing,
						Municipality.TownFallsburg,
						Municipality.TownShandaken
					}
				},
				{
					District.Newburgh,
					new List<Municipality>()
					{
						Municipality.TownPlattekill,
						Municipality.TownMarlborough,
						Municipality.TownLloyd,
						Municipality.VillageNewPaltz,
						Municipality.TownGardiner,
						Municipality.TownNewPaltz,
						Municipality.TownChester,
						Municipality.TownCornwall,
						Municipality.VillageCornwallOnHudson,
						Municipality.TownHighlands,
						Municipality.VillageHighlandFalls,
						Municipality.CityNewburgh,
						Municipality.TownNewWindsor,
						Municipality.TownShawangunk,
						Municipality.TownNewburgh,
						Municipality.TownMontgomery,
						Municipality.TownHamptonburgh,
						Municipality.VillageMontgomery,
						Municipality.VillageMaybrook,
						Municipality.TownBloomingGrove,
						Municipality.TownGoshen,
						Municipality.TownWoodbury
					}
				},
				{
					District.Poughkeepsie,
					new List<Municipality>()
					{
						Municipality.TownPoughkeepsie,
						Municipality.TownGallatin,
						Municipality.CityPoughkeepsie,
						Municipality.TownRedHook,
						Municipality.VillageMillbrook,
						Municipality.TownUnionVale,
						Municipality.TownLagrange,
						Municipality.VillageTivoli,
						Municipality.TownNorthEast,
						Municipality.TownMilan,
						Municipality.TownPinePlains,
						Municipality.VillageRedHook,
						Municipality.TownRhinebeck,
						Municipality.VillageMillerton,
						Municipality.TownStanford,
						Municipality.VillageRhinebeck,
						Municipality.TownClinton,
						Municipality.TownHydePark,
						Municipality.TownWashington,
						Municipality.TownPleasantValley,
						Municipality.TownAncram,
						Municipality.TownClermont,
						Municipality.TownAmenia,
						Municipality.TownBeekman,
						Municipality.TownDover
					}
				}

			}
		;

		/// <summary>
		/// Check this before GetMunisInCounty, whose indexer throws KeyNotFoundException for a
		/// county without an entry; every county that has an entry has a non-empty list.
		/// </summary>
		public static bool HasMunicipalities(County county)
		{
			return countyToMuni.ContainsKey(county);
		}

		/// <summary>
		/// Returns the map's own list, not a copy, so changes made through the returned IList are
		/// seen by every later lookup, including GetCounty.
		/// </summary>
		public static IList<Municipality> GetMunisInCounty(County county)
		{
			return countyToMuni[county];
		}

		/// <summary>
		/// Throws KeyNotFoundException for a district that is not one of the five keys; this class
		/// offers no district counterpart to HasMunicipalities, and the returned list is the map's
		/// own instance.
		/// </summary>
		public static IList<Municipality> GetMunisInDistrict(District district)
		{
			return districtToMuni[district];
		}

		public static County? GetCounty(Municipality municipality)
		{
			// Linear search over every county list, taking the first pair whose list contains the
			// municipality; for example TownBeekman sits in the Dutchess list and yields
			// County.Dutchess.
			var pair = countyToMuni.FirstOrDefault(kvp => kvp.Value.Contains(municipality));
			// A miss gives the default pair, whose Value is null, while every stored pair has a
			// non-null list. This comparison therefore separates a miss from a hit even when the
			// matched county is the enum value zero. TownConesville, which no county list holds,
			// takes this path and returns null.
			if (pair.Equals(default(KeyValuePair<County, List<Municipality>>)))
			{
				return null;
			}
			return pair.Key;
		}

		public static District? GetDistrict(Municipality municipality)
		{
			// Same search over the district lists; TownConesville is found here under
			// District.Catskill, although GetCounty returns null for it.
			var pair = districtToMuni.FirstOrDefault(kvp => kvp.Value.Contains(municipality));
			// The default-pair test works as in GetCounty because every stored district list is
			// non-null.
			if (pair.Equals(default(KeyValuePair<District, List<Municipality>>)))
			{
				return null;
			}
			return pair.Key;
		}
	}
}
