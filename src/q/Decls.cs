using System;

namespace q
{
	/// <summary>
	/// Holds a single reference to a Tuple2_a list head; a null field stands for an empty list.
	/// </summary>
	internal sealed class Tuple1_a
	{
		internal Tuple2_a _1;
		internal Tuple1_a(Tuple2_a _1)
		{
			this._1 = _1;
		}
	}

	/// <summary>
	/// Wraps one bool in a reference type so it can be shared and changed through the reference.
	/// </summary>
	internal sealed class Tuple1_b
	{
		internal bool _1;
		internal Tuple1_b(bool _1)
		{
			this._1 = _1;
		}
	}

	/// <summary>
	/// Wraps one int in a reference type; every holder of the same instance sees an update to _1.
	/// </summary>
	internal sealed class Tuple1_c
	{
		internal int _1;
		internal Tuple1_c(int _1)
		{
			this._1 = _1;
		}
	}

	/// <summary>
	/// Second level of wrapping: _1 itself can be swapped for another Tuple1_c.
	/// </summary>
	internal sealed class Tuple1_d
	{
		internal Tuple1_c _1;
		internal Tuple1_d(Tuple1_c _1)
		{
			this._1 = _1;
		}
	}

	/// <summary>
	/// Singly linked list node of Fun values; _2 is the next node and null ends the list.
	/// </summary>
	internal sealed class Tuple2_a
	{
		internal Fun _1;
		internal Tuple2_a _2;
		internal Tuple2_a(Fun _1, Tuple2_a _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class Tuple2_aa
	{
		internal bool _1;
		internal Tuple3_a _2;
		internal Tuple2_aa(bool _1, Tuple3_a _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class Tuple2_ab
	{
		internal int _1;
		internal Tuple3_a _2;
		internal Tuple2_ab(int _1, Tuple3_a _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class Tuple2_ac
	{
		internal double _1;
		internal Tuple3_a _2;
		internal Tuple2_ac(double _1, Tuple3_a _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class Tuple2_ad
	{
		internal string _1;
		internal Tuple2_q _2;
		internal Tuple2_ad(string _1, Tuple2_q _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class Tuple2_ae
	{
		internal Data _1;
		internal Tuple2_q _2;
		internal Tuple2_ae(Data _1, Tuple2_q _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	/// <summary>
	/// Linked list of strings; a null reference is the empty list, so a length-zero list has no
	/// node.
	/// </summary>
	internal sealed class Tuple2_b
	{
		internal string _1;
		internal Tuple2_b _2;
		internal Tuple2_b(string _1, Tuple2_b _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	/// <summary>
	/// Linked list of chars, one node per character, ended by a null _2.
	/// </summary>
	internal sealed class Tuple2_c
	{
		internal char _1;
		internal Tuple2_c _2;
		internal Tuple2_c(char _1, Tuple2_c _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class Tuple2_d
	{
		internal char _1;
		internal Tuple3_a _2;
		internal Tuple2_d(char _1, Tuple3_a _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	/// <summary>
	/// Linked list of Data values terminated by a null _2.
	/// </summary>
	internal sealed class Tuple2_e
	{
		internal Data _1;
		internal Tuple2_e _2;
		internal Tuple2_e(Data _1, Tuple2_e _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	/// <summary>
	/// Linked list of Tuple2_g entries, each pairing a string with two ints.
	/// </summary>
	internal sealed class Tuple2_f
	{
		internal Tuple2_g _1;
		internal Tuple2_f _2;
		internal Tuple2_f(Tuple2_g _1, Tuple2_f _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class Tuple2_g
	{
		internal string _1;
		internal Tuple2_h _2;
		internal Tuple2_g(string _1, Tuple2_h _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class Tuple2_h
	{
		internal int _1;
		internal int _2;
		internal Tuple2_h(int _1, int _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	/// <summary>
	/// Linked list of string pairs held as Tuple2_j nodes.
	/// </summary>
	internal sealed class Tuple2_i
	{
		internal Tuple2_j _1;
		internal Tuple2_i _2;
		internal Tuple2_i(Tuple2_j _1, Tuple2_i _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class Tuple2_j
	{
		internal string _1;
		internal string _2;
		internal Tuple2_j(string _1, string _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class Tuple2_k
	{
		internal char _1;
		internal int _2;
		internal Tuple2_k(char _1, int _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	/// <summary>
	/// List of string lists: each node's _1 is itself a Tuple2_b chain.
	/// </summary>
	internal sealed class Tuple2_l
	{
		internal Tuple2_b _1;
		internal Tuple2_l _2;
		internal Tuple2_l(Tuple2_b _1, Tuple2_l _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class Tuple2_m
	{
		internal Tuple2_b _1;
		internal Tuple2_b _2;
		internal Tuple2_m(Tuple2_b _1, Tuple2_b _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class Tuple2_n
	{
		internal Tuple3_a _1;
		internal Tuple2_n _2;
		internal Tuple2_n(Tuple3_a _1, Tuple2_n _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class Tuple2_o
	{
		internal Tuple2_p _1;
		internal Tuple2_o _2;
		internal Tuple2_o(Tuple2_p _1, Tuple2_o _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class Tuple2_p
	{
		internal Tuple3_a _1;
		internal int _2;
		internal Tuple2_p(Tuple3_a _1, int _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	/// <summary>
	/// Linked list of Data and int pairs; nothing here prevents the same Data appearing twice.
	/// </summary>
	internal sealed class Tuple2_q
	{
		internal Tuple2_r _1;
		internal Tuple2_q _2;
		internal Tuple2_q(Tuple2_r _1, Tuple2_q _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class Tuple2_r
	{
		internal Data _1;
		internal int _2;
		internal Tuple2_r(Data _1, int _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	/// <summary>
	/// Linked list of ints ended by a null _2.
	/// </summary>
	internal sealed class Tuple2_s
	{
		internal int _1;
		internal Tuple2_s _2;
		internal Tuple2_s(int _1, Tuple2_s _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class Tuple2_t
	{
		internal Tuple2_e _1;
		internal Tuple2_q _2;
		internal Tuple2_t(Tuple2_e _1, Tuple2_q _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class Tuple2_u
	{
		internal string _1;
		internal Tuple2_i _2;
		internal Tuple2_u(string _1, Tuple2_i _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	/// <summary>
	/// List of Tuple2_f lists, giving two levels of linked nesting.
	/// </summary>
	internal sealed class Tuple2_v
	{
		internal Tuple2_f _1;
		internal Tuple2_v _2;
		internal Tuple2_v(Tuple2_f _1, Tuple2_v _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	/// <summary>
	/// Linked list of bools ended by a null _2.
	/// </summary>
	internal sealed class Tuple2_w
	{
		internal bool _1;
		internal Tuple2_w _2;
		internal Tuple2_w(bool _1, Tuple2_w _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class Tuple2_x
	{
		internal bool _1;
		internal int _2;
		internal Tuple2_x(bool _1, int _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class Tuple2_y
	{
		internal Tuple3_a _1;
		internal Tuple3_a _2;
		internal Tuple2_y(Tuple3_a _1, Tuple3_a _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class Tuple2_z
	{
		internal Data _1;
		internal Tuple3_a _2;
		internal Tuple2_z(Data _1, Tuple3_a _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	/// <summary>
	/// Triple of a string and two ints; the constructor stores the arguments as given without
	/// checking them.
	/// </summary>
	internal sealed class Tuple3_a
	{
		internal string _1;
		internal int _2;
		internal int _3;
		internal Tuple3_a(string _1, int _2, int _3)
		{
			this._1 = _1;
			this._2 = _2;
			this._3 = _3;
		}
	}

	/// <summary>
	/// The Exception field may be null; the constructor does not check it.
	/// </summary>
	internal sealed class Tuple3_b
	{
		internal string _1;
		internal Exception _2;
		internal string _3;
		internal Tuple3_b(string _1, Exception _2, string _3)
		{
			this._1 = _1;
			this._2 = _2;
			this._3 = _3;
		}
	}

	internal sealed class Tuple3_c
	{
		internal bool _1;
		internal string _2;
		internal string _3;
		internal Tuple3_c(bool _1, string _2, string _3)
		{
			this._1 = _1;
			this._2 = _2;
			this._3 = _3;
		}
	}
}
