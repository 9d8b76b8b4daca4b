using ClassesRandomFuns;

/// <summary>
/// The engine's random numbers: a RandomZeroToOne holds a 64-bit state, seeded from the session's
/// seed and advanced by the splitmix64 generator, so a run with the same seed gives the same
/// permutations.
/// </summary>
public unsafe struct RandomRelated
{
    public static RandomZeroToOne Seeded(double dSeed)
    {
        return new RandomZeroToOne { State = (ulong)(long)dSeed * 0x9E3779B97F4A7C15UL + 0x2545F4914F6CDD1DUL };
    }

    /// <summary>The next uniform number in [0, 1).</summary>
    public static double Next(ref RandomZeroToOne r)
    {
        ulong z = r.State += 0x9E3779B97F4A7C15UL;
        z = (z ^ (z >> 30)) * 0xBF58476D1CE4E5B9UL;
        z = (z ^ (z >> 27)) * 0x94D049BB133111EBUL;
        z ^= z >> 31;
        return (z >> 11) * (1.0 / 9007199254740992.0);
    }

    /// <summary>A uniform integer in [0, n).</summary>
    public static int Below(ref RandomZeroToOne r, int n)
    {
        return (int)(Next(ref r) * n);
    }

    /// <summary>Shuffles v in place (Fisher-Yates).</summary>
    public static void Shuffle(ref RandomZeroToOne r, double[] v)
    {
        for (int i = v.Length - 1; i > 0; i--)
        {
            int j = Below(ref r, i + 1);
            double t = v[i];
            v[i] = v[j];
            v[j] = t;
        }
    }
}
