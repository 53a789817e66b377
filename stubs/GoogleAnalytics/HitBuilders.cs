// Stand-in for the Google Analytics plug-in's hit builders: each setter keeps its field for the printed hit.
public class EventHitBuilder {
    string category, action, label;
    long value;

    public EventHitBuilder SetEventCategory(string eventCategory) { category = eventCategory; return this; }
    public EventHitBuilder SetEventAction(string eventAction) { action = eventAction; return this; }
    public EventHitBuilder SetEventLabel(string eventLabel) { label = eventLabel; return this; }
    public EventHitBuilder SetEventValue(long eventValue) { value = eventValue; return this; }

    public override string ToString() => $"category={category} action={action} label={label} value={value}";
}

public class TimingHitBuilder {
    string category, name;
    long interval;

    public TimingHitBuilder SetTimingCategory(string timingCategory) { category = timingCategory; return this; }
    public TimingHitBuilder SetTimingInterval(long timingInterval) { interval = timingInterval; return this; }
    public TimingHitBuilder SetTimingName(string timingName) { name = timingName; return this; }

    public override string ToString() => $"category={category} interval={interval} name={name}";
}
