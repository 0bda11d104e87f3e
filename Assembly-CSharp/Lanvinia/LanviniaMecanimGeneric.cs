/*
 * Enums for root-motion and wrap options, plus an interface answering whether a guarded transition
 * between two named endpoints is allowed.
 */
using UnityEngine;

namespace Lanvinia {
    public enum RootMotionExtractionType {
        None,
        /// <summary>
        /// Z precedes X, so its underlying value is 1; reordering changes any stored integer
        /// values.
        /// </summary>
        Z,
        X,
        Y,
        XY,
        YZ,
        XZ,
        XYZ,
    }

    public enum LanviniaWrapMode {
        ClampForever,
        Loop,
    }

    public enum RootMotionRotExtractionType {
        None,
        X,
        Y,
        Z,
    }

    public interface TransitionHandler {
        string[] KeyControls();
        bool CanTransitionTo(string guard, string source, string destination);
    }
}
