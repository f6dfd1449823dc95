/// <summary>
/// Advances frames by elapsed time, with prev and next links for chaining animatable objects.
/// </summary>
public interface IFrameAnimatable {
	bool StepAnimCode(float time);

	IFrameAnimatable prev_IFA {
		get;
		set;
	}

	IFrameAnimatable next_IFA {
		get;
		set;
	}
}
