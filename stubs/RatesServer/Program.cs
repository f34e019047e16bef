// The stand-in rate service; see RatesService.cs.
RatesServer.RatesService.Create(args).Run();
