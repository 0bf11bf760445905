/*
 * Enumerates towns, villages, cities and counties, plus a service-territory entry, each with a
 * fixed number and a Display name for on-screen text. Json.NET writes and reads the members by
 * name through StringEnumConverter, while the explicit numbers keep integer values stable if
 * members are moved. Numbers run without gaps from 0 to 108. Local places take 0 to 98 in
 * alphabetical order of Display name, counties take 99 to 106, and ServiceTerritory and
 * UnknownValue follow. Unlike County, zero is a real member here, so default(Municipality) and any
 * unset field read as TownAmenia.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ZaldaNo.Common
{
    /// <summary>
    /// Municipality Enum
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum Municipality
    {
        #region towns
        /// <summary>
        /// Member names carry a Town, Village or City prefix because some places have more than one
        /// government of the same name, as with TownAthens and VillageAthens. For those pairs the
        /// Display name adds Town or Village after the place name, while most places with a single
        /// entry, like Amenia, have no suffix.
        /// </summary>
        [Display(Name = "Amenia")]
        TownAmenia = 0,
        [Display(Name = "Ancram")]
        TownAncram = 1,
        [Display(Name = "Athens Town")]
        TownAthens = 2,
        [Display(Name = "Athens Village")]
        VillageAthens = 3,
        /// <summary>
        /// Beacon is the first City member; its Display name has no suffix because no town or
        /// village here shares the name.
        /// </summary>
        [Display(Name = "Beacon")]
        CityBeacon = 4,
        [Display(Name = "Beekman")]
        TownBeekman = 5,
        [Display(Name = "Berne")]
        TownBerne = 6,
        [Display(Name = "Blooming Grove")]
        TownBloomingGrove = 7,
        [Display(Name = "Cairo")]
        TownCairo = 8,
        [Display(Name = "Carmel")]
        TownCarmel = 9,
        [Display(Name = "Catskill Town")]
        TownCatskill = 10,
        [Display(Name = "Catskill Village")]
        VillageCatskill = 11,
        [Display(Name = "Chester")]
        TownChester = 12,
        [Display(Name = "Clermont")]
        TownClermont = 13,
        [Display(Name = "Clinton")]
        TownClinton = 14,
        [Display(Name = "Coeymans")]
        TownCoeymans = 15,
        [Display(Name = "Cold Spring")]
        VillageColdSpring = 16,
        [Display(Name = "Conesville")]
        TownConesville = 17,
        [Display(Name = "Cornwall")]
        TownCornwall = 18,
        [Display(Name = "Cornwall On Hudson")]
        VillageCornwallOnHudson = 19,
        [Display(Name = "Coxsackie Town")]
        TownCoxsackie = 20,
        [Display(Name = "Coxsackie Village")]
        VillageCoxsackie = 21,
        [Display(Name = "Denning")]
        TownDenning = 22,
        [Display(Name = "Dover")]
        TownDover = 23,
        [Display(Name = "Durham")]
        TownDurham = 24,
        [Display(Name = "East Fishkill")]
        TownEastFishkill = 25,
        [Display(Name = "Ellenville")]
        VillageEllenville = 26,
        [Display(Name = "Esopus")]
        TownEsopus = 27,
        [Display(Name = "Fallsburg")]
        TownFallsburg = 28,
        [Display(Name = "Fishkill Town")]
        TownFishkill = 29,
        [Display(Name = "Fishkill Village")]
        VillageFishkill = 30,
        [Display(Name = "Gallatin")]
        TownGallatin = 31,
        [Display(Name = "Gardiner")]
        TownGardiner = 32,
        [Display(Name = "Goshen")]
        TownGoshen = 33,
        [Display(Name = "Greenville")]
        TownGreenville = 34,
        [Display(Name = "Hamptonburgh")]
        TownHamptonburgh = 35,
        [Display(Name = "Highland Falls")]
        VillageHighlandFalls = 36,
        [Display(Name = "Highlands")]
        TownHighlands = 37,
        [Display(Name = "Hunter Town")]
        TownHunter = 38,
        [Display(Name = "Hunter Village")]
        VillageHunter = 39,
        [Display(Name = "Hurley")]
        TownHurley = 40,
        [Display(Name = "Hyde Park")]
        TownHydePark = 41,
        [Display(Name = "Jewett")]
        TownJewett = 42,
        [Display(Name = "Kent")]
        TownKent = 43,
        /// <summary>
        /// Kingston, Newburgh and Poughkeepsie each have a City and a Town member. Both Display
        /// names end in City or Town, and City sorts first, so each pair gets consecutive numbers.
        /// </summary>
        [Display(Name = "Kingston City")]
        CityKingston = 44,
        [Display(Name = "Kingston Town")]
        TownKingston = 45,
        [Display(Name = "Lagrange")]
        TownLagrange = 46,
        [Display(Name = "Lexington")]
        TownLexington = 47,
        [Display(Name = "Lloyd")]
        TownLloyd = 48,
        [Display(Name = "Marbletown")]
        TownMarbletown = 49,
        [Display(Name = "Marlborough")]
        TownMarlborough = 50,
        [Display(Name = "Maybrook")]
        VillageMaybrook = 51,
        [Display(Name = "Milan")]
        TownMilan = 52,
        [Display(Name = "Millbrook")]
        VillageMillbrook = 53,
        [Display(Name = "Millerton")]
        VillageMillerton = 54,
        [Display(Name = "Montgomery Town")]
        TownMontgomery = 55,
        [Display(Name = "Montgomery Village")]
        VillageMontgomery = 56,
        [Display(Name = "Nelsonville")]
        VillageNelsonville = 57,
        [Display(Name = "Neversink")]
        TownNeversink = 58,
        [Display(Name = "New Baltimore")]
        TownNewBaltimore = 59,
        [Display(Name = "New Paltz Town")]
        TownNewPaltz = 60,
        [Display(Name = "New Paltz Village")]
        VillageNewPaltz = 61,
        [Display(Name = "New Windsor")]
        TownNewWindsor = 62,
        [Display(Name = "Newburgh City")]
        CityNewburgh = 63,
        [Display(Name = "Newburgh Town")]
        TownNewburgh = 64,
        [Display(Name = "North East")]
        TownNorthEast = 65,
        [Display(Name = "Olive")]
        TownOlive = 66,
        [Display(Name = "Philipstown")]
        TownPhilipstown = 67,
        [Display(Name = "Pine Plains")]
        TownPinePlains = 68,
        [Display(Name = "Plattekill")]
        TownPlattekill = 69,
        [Display(Name = "Pleasant Valley")]
        TownPleasantValley = 70,
        [Display(Name = "Poughkeepsie City")]
        CityPoughkeepsie = 71,
        [Display(Name = "Poughkeepsie Town")]
        TownPoughkeepsie = 72,
        [Display(Name = "Putnam Valley")]
        TownPutnamValley = 73,
        [Display(Name = "Ravena")]
        VillageRavena = 74,
        [Display(Name = "Red Hook Town")]
        TownRedHook = 75,
        [Display(Name = "Red Hook Village")]
        VillageRedHook = 76,
        [Display(Name = "Rensselaerville")]
        TownRensselaerville = 77,
        [Display(Name = "Rhinebeck Town")]
        TownRhinebeck = 78,
        [Display(Name = "Rhinebeck Village")]
        VillageRhinebeck = 79,
        [Display(Name = "Rochester")]
        TownRochester = 80,
        [Display(Name = "Rosendale")]
        TownRosendale = 81,
        [Display(Name = "Saugerties Town")]
        TownSaugerties = 82,
        [Display(Name = "Saugerties Village")]
        VillageSaugerties = 83,
        [Display(Name = "Shandaken")]
        TownShandaken = 84,
        [Display(Name = "Shawangunk")]
        TownShawangunk = 85,
        [Display(Name = "Stanford")]
        TownStanford = 86,
        [Display(Name = "Tannersville")]
        VillageTannersville = 87,
        [Display(Name = "Tivoli")]
        VillageTivoli = 88,
        [Display(Name = "Ulster Town")]
        TownUlster = 89,
        [Display(Name = "Union Vale")]
        TownUnionVale = 90,
        [Display(Name = "Walden")]
        VillageWalden = 91,
        [Display(Name = "Wappinger")]
        TownWappinger = 92,
        [Display(Name = "Wappingers Falls")]
        VillageWappingersFalls = 93,
        [Display(Name = "Washington")]
        TownWashington = 94,
        [Display(Name = "Wawarsing")]
        TownWawarsing = 95,
        [Display(Name = "Westerlo")]
        TownWesterlo = 96,
        [Display(Name = "Woodbury")]
        TownWoodbury = 97,
        /// <summary>
        /// TownWoodstock, at 98, ends the local range, and the counties start right after it at 99.
        /// </summary>
        [Display(Name = "Woodstock")]
        TownWoodstock = 98,

        #endregion

        #region counties     

        /// <summary>
        /// County members use a County prefix and a Display name ending in County, which tells
        /// CountyUlster apart from TownUlster. They cover eight counties, fewer than the County
        /// enum, and use other numbers: Albany is 1 in County but CountyAlbany is 99 here, so
        /// casting between the two enums does not map one to the other.
        /// </summary>
        [Display(Name = "Albany County")]
        CountyAlbany = 99,
        [Display(Name = "Columbia County")]
        CountyColumbia = 100,
        [Display(Name = "Dutchess County")]
        CountyDutchess = 101,
        [Display(Name = "Greene County")]
        CountyGreene = 102,
        [Display(Name = "Orange County")]
        CountyOrange = 103,
        [Display(Name = "Putnam County")]
        CountyPutnam = 104,
        [Display(Name = "Sullivan County")]
        CountySullivan = 105,
        [Display(Name = "Ulster County")]
        CountyUlster = 106,

        #endregion

        /// <summary>
        /// ServiceTerritory takes the next number, 107, unlike County.All, which sits at
        /// int.MaxValue. It is a single member, not a combination of others, since the enum has no
        /// Flags attribute.
        /// </summary>
        [Display(Name = "Service Territory")]
        ServiceTerritory = 107,

        /// <summary>
        /// UnknownValue has the highest number and is the only member with no Display attribute, so
        /// a lookup of its Display name finds none. New members need an unused number, 109 or
        /// above, to leave existing numbers unchanged.
        /// </summary>
        UnknownValue = 108
    }
}
