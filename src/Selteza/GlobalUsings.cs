// The two WSI reply classes below this folder keep their namespace; callers use them unqualified.
global using Selteza.ShipWorks.Stores.WebServices.AspDotNetStorefront;
