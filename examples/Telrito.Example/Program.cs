using Telrito.Application.DTOs;
using Telrito.Domain.Entities;

// A few library jobs on input set here: guessing an obstacle from a site note, the next date of a
// monthly reminder and the canonical name of an ask source.
const string note = "Inspektor nadzoru nie dokonał odbioru, czekamy na decyzję projektanta.";
var category = ObstacleCategories.FromText(note);
var party = ObstacleParties.FromText(note);
Console.WriteLine($"Notatka: {note}");
Console.WriteLine($"  kategoria przeszkody: {(category is null ? "-" : ObstacleCategories.Label(category))}");
Console.WriteLine($"  strona: {(party is null ? "niejednoznaczna" : ObstacleParties.Label(party))}");
Console.WriteLine($"  okno zgłoszeniowe: {(ObstacleCategories.IsNotification(category) ? "tak" : "nie")}");

var due = new DateTime(2025, 1, 31, 9, 0, 0);
Console.WriteLine($"Przypomnienie co miesiąc z {due:yyyy-MM-dd HH:mm}: następne {ReminderRecurrence.Next(ReminderRecurrence.Monthly, due):yyyy-MM-dd HH:mm}");

foreach (var source in new[] { " poczta ", "umowa", "xyz" })
    Console.WriteLine($"Źródło \"{source}\": {AskSourceNames.Canonical(source) ?? "nieznane"}");
