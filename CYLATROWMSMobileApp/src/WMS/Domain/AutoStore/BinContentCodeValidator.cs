namespace CYLATRO.WMS.Domain.AutoStore
{
    /// <summary>
    /// A bin's content code is written as the choice list shows it: "3/4" is three of four steps.
    /// </summary>
    public static class BinContentCodeValidator
    {
        public static bool ValidateScanBinContentCode(string scan, int steps, out string contentCode)
        {
            contentCode = scan?.Trim();
            var parts = contentCode?.Split('/');
            if (parts?.Length == 2 && int.TryParse(parts[0], out var first) && int.TryParse(parts[1], out var second)
                && second == steps && first >= 0 && first <= second)
            {
                return true;
            }
            contentCode = null;
            return false;
        }

        public static (int first, int second) GetStepsFromContentCode(string contentCode)
        {
            var parts = contentCode.Split('/');
            return (int.Parse(parts[0]), int.Parse(parts[1]));
        }
    }
}
