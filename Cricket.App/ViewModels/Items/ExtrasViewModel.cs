
/*
 * Snapshots an innings' extras into read-only ints, turning each missing count into 0 through
 * GetValueOrDefault, so bindings never see null; the values do not follow later changes to the
 * innings.
 */
namespace Cricket.App.ViewModels.Items
{
    public class ExtrasViewModel
    {
        public ExtrasViewModel(InningViewModel inning)
        {
            Runs = inning.Extras.GetValueOrDefault();
            Wides = inning.Wides.GetValueOrDefault();
            NoBalls = inning.NoBalls.GetValueOrDefault();
            Byes = inning.Byes.GetValueOrDefault();
            LegByes = inning.LegByes.GetValueOrDefault();
        }

        public int Runs { get; }

        public int Wides { get; }

        public int NoBalls { get; }

        public int Byes { get; }

        public int LegByes { get; }
    }
}
