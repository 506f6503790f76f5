// The RemObjects service interface, its proxy and wire types (T*), and the
// splash screen's log controller live in 012 (namespace NorriNia); 008's files name them
// unqualified.
global using NorriNia;
global using LogController = NorriNia.Controllers.LogController;
// 012 has a ServerManager of its own (no arguments, NorriNia's settings); 008's is this one.
global using ServerManager = Logistik2Client.Controllers.ServerManager;
