/// <summary>
/// Ways to pick among audio sub-items: disabled, random, sequential or simultaneous.
/// </summary>
public enum AudioPickSubItemMode {
    Disabled,
    Random,
    RandomNotSameTwice,
    Sequence, 
    SequenceWithRandomStart,
    AllSimultaneously,
    TwoSimultaneously,
    StartLoopSequenceWithFirst,
    RandomNotSameTwiceOddsEvens
}
