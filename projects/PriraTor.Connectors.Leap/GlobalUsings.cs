// 076's client and models use 069's models without importing their namespace.
global using PriraTor.Connectors.Leap.Models;
