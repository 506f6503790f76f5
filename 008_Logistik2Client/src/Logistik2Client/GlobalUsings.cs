// The RemObjects service interface, its proxy and wire types (T*), and the helpers the client
// shares with NorriNia, live in 012 (namespace NorriNia); 008's files name them unqualified.
global using NorriNia;
global using ErrorMessageHelper = NorriNia.Gui.Helpers.ErrorMessageHelper;
global using TextBoxHelper = NorriNia.Gui.Helpers.TextBoxHelper;
global using ShellHelper = NorriNia.Helpers.ShellHelper;
global using LogController = NorriNia.Controllers.LogController;
